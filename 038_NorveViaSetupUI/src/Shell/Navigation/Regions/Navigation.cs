/*
 * Lets XAML turn a ContentControl into a named navigation region through the RegionName attached
 * property. Initialize must run first, because setting the property wraps the control in a private
 * Region and registers it through the lazily supplied registry. Region.ShowView swaps the
 * control's content, deactivates the old view model and activates the new one. It then brings the
 * hosting window forward and reports the navigation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Setup.UI.Shell.Navigation.Regions
{
  public static class Navigation
  {
    /// <summary>
    /// The name comes from the field name: "RegionNameProperty" has "Property" at index 10, so
    /// Substring(0, 10) yields "RegionName".
    /// </summary>
    public static readonly DependencyProperty RegionNameProperty =
      DependencyProperty.RegisterAttached(
        nameof(RegionNameProperty).Substring(0, nameof(RegionNameProperty).LastIndexOf("Property", StringComparison.Ordinal)),
        typeof(string),
        typeof(Navigation),
        new PropertyMetadata(OnSetRegionName));

    private static Lazy<IRegionRegistry> _regionRegistry;
    private static Lazy<IRegionNavigationEvents> _navigationEvents;

    public static string GetRegionName(DependencyObject d)
    {
      Guard.ArgumentIsNotNull(d, null, nameof(d));

      return (string) d.GetValue(RegionNameProperty);
    }

    public static void SetRegionName(DependencyObject d, string regionName)
    {
      Guard.ArgumentIsNotNull(d, null, nameof(d));

      d.SetValue(RegionNameProperty, regionName);
    }

    public static void Initialize(Lazy<IRegionRegistry> regionRegistry, Lazy<IRegionNavigationEvents> navigationEvents)
    {
      Guard.ArgumentIsNotNull(regionRegistry, null, nameof(regionRegistry));
      Guard.ArgumentIsNotNull(navigationEvents, null, nameof(navigationEvents));
      _regionRegistry = regionRegistry;
      _navigationEvents = navigationEvents;
    }

    /// <summary>
    /// Runs on every value change, so giving a control a new name registers another region for it;
    /// a null or whitespace name, or a target that is not a ContentControl, throws.
    /// </summary>
    private static void OnSetRegionName(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      if (!(d is ContentControl contentControl))
        throw new InvalidOperationException($"Property '{RegionNameProperty.Name}' supported only elements inheriting 'ContentControl' class");
      var regionName = (string) e.NewValue;
      if (string.IsNullOrWhiteSpace(regionName))
        throw new InvalidOperationException("Region name is null or empty");
      InitializeRegion(contentControl, regionName);
    }

    private static void InitializeRegion(ContentControl contentControl, string regionName)
    {
      // Reading Value here is the first point where the lazily supplied registry and events
      // objects are resolved.
      var region = new Region(regionName, contentControl, _navigationEvents.Value);
      _regionRegistry.Value.RegisterRegion(region);
    }

    private class Region : IRegion
    {
      private readonly ContentControl _contentControl;
      private readonly IRegionNavigationEvents _navigationEvents;
      private bool _isSubscribedOnClosedEvent = false;

      internal Region(string name, ContentControl contentControl, IRegionNavigationEvents navigationEvents)
      {
        Name = name;
        _contentControl = contentControl;
        _navigationEvents = navigationEvents;
      }

      public string Name { get; }
      public object ActiveView { get; private set; }

      public void ShowView(FrameworkElement view)
      {
        // Deactivation runs before ActiveView is replaced so that the outgoing view's DataContext
        // gets the call.
        DeactivateActiveView();
        ActiveView = view;
        _contentControl.Content = view;
        // A null view only clears the content: the window is not shown and no Navigated event is
        // raised.
        if (view != null)
        {
          // Activation comes before the event, so subscribers see the new view model already
          // active.
          ActivateActiveView();
          ShowWindowsIfNeed();
          _navigationEvents.RaiseNavigatedToViewEvent(this, view);
        }
      }

      private void ActivateActiveView()
      {
        ((ActiveView as FrameworkElement)?.DataContext as IActivationAware)?.Activate();
      }

      private void DeactivateActiveView()
      {
        ((ActiveView as FrameworkElement)?.DataContext as IActivationAware)?.Deactivate();
      }

      private void ShowWindowsIfNeed()
      {
        var window = Window.GetWindow(_contentControl);
        if (window == null)
          return;

        // The flag keeps repeated ShowView calls from attaching OnWindowClosed more than once.
        if (!_isSubscribedOnClosedEvent)
        {
          window.Closed += OnWindowClosed;
          _isSubscribedOnClosedEvent = true;
        }

        // ShowActivated is set to false so the window does not take activation when it becomes
        // visible.
        window.ShowActivated = false;
        
        if (window.Visibility != Visibility.Visible)
          window.Visibility = Visibility.Visible;
        if (window.WindowState == WindowState.Maximized || window.WindowState == WindowState.Minimized)
          window.WindowState = WindowState.Normal;
        
        BringToFront(window);
      }

      private void BringToFront(Window window)
      {
        if (!window.IsLoaded) // BringToFront don't work if we call it when window is not loaded
        {
          // The handler removes itself after its first run, so each deferral brings the window
          // forward once after loading.
          RoutedEventHandler delayedAction = null;
          delayedAction = (d, e) =>
          {
            Guard.Assert(window.IsLoaded, $"{window} is still not loaded in Loaded event handler", nameof(window) + "." + nameof(window.IsLoaded));
            BringToFront(window);
            window.Loaded -= delayedAction;
          };
          window.Loaded += delayedAction;
          return;
        }

        // Switching Topmost on and back off raises the window above the others; the saved value is
        // restored last, so a window that was already topmost stays topmost.
        var topmost = window.Topmost;
        window.Topmost = true;
        window.Focus();
        window.Topmost = false;
        window.Topmost = topmost;
      }

      private void OnWindowClosed(object sender, EventArgs e)
      {
        // Closing the window deactivates the current view model and empties the region through the
        // null-view path.
        ShowView(null);
      }
    }
  }
}
