/*
 * Publishes a one-time "view ready to use" ETW event for WPF content controls placed in Prism
 * regions. Setting the public attached property on a ContentControl stores its runtime type. Once
 * the control is loaded, the code finds the nearest region manager and region name, looking first
 * on the control and then on its visual ancestors. It then watches that region's ActiveViews
 * collection. When an added view's type matches the type stored on that view, the view is flagged
 * and the event fires; a matching view already active at subscription time fires at once unless it
 * is flagged.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prism.Regions;
using NorveVia.UI.Core.Wpf.ViewReplacement;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.UI.Platform.Services.Statistics
{
  public static class EtwPublisherAttachedBehavior
  {
    /// <summary>
    /// Any change of the value starts observation, but only for a ContentControl. The stored type
    /// lets an activated view match only when it carries its own recorded type. Setup waits for
    /// Loaded if needed, because the region lookups read the visual tree.
    /// </summary>
    public static readonly DependencyProperty IsEnabledReadyToUseEtwPublisherProperty = DependencyProperty.RegisterAttached(
      "IsEnabledReadyToUseEtwPublisher", typeof(bool),
      typeof(EtwPublisherAttachedBehavior), new PropertyMetadata(new PropertyChangedCallback((s, e) =>
      {
        if (s is ContentControl control)
        {
          SetObservableViewType(control, control.GetType());
          if (control.IsLoaded)
          {
            InitRegionHandlers(control);
          }
          else
          {
            SubscribeToLoaded(control);
          }
        }
      })));

    public static bool GetIsEnabledReadyToUseEtwPublisher(DependencyObject o)
      => (bool)o.GetValue(IsEnabledReadyToUseEtwPublisherProperty);

    public static void SetIsEnabledReadyToUseEtwPublisher(DependencyObject o, bool value)
      => o.SetValue(IsEnabledReadyToUseEtwPublisherProperty, value);

    /// <summary>
    /// Set when the ActiveViews handler has already fired for an element, so FireEtw(control,
    /// region) skips it and no second event is sent.
    /// </summary>
    private static readonly DependencyProperty AlreadyObservedByRegionEventsProperty = DependencyProperty.RegisterAttached(
      "AlreadyObservedByRegionEvents", typeof(bool),
      typeof(EtwPublisherAttachedBehavior), new PropertyMetadata(false));

    private static void SetAlreadyObservedByRegionEvents(DependencyObject element, bool value)
      => element.SetValue(AlreadyObservedByRegionEventsProperty, value);

    private static bool GetAlreadyObservedByRegionEvents(DependencyObject element)
      => (bool)element.GetValue(AlreadyObservedByRegionEventsProperty);

    private static readonly DependencyProperty ObservableViewTypeProperty = DependencyProperty.RegisterAttached(
      "ObservableViewType", typeof(Type),
      typeof(EtwPublisherAttachedBehavior), new PropertyMetadata(null));

    private static void SetObservableViewType(DependencyObject element, Type value)
      => element.SetValue(ObservableViewTypeProperty, value);

    private static Type GetObservableViewType(DependencyObject element)
      => (Type)element.GetValue(ObservableViewTypeProperty);

    private static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
      "RegionName", typeof(string),
      typeof(EtwPublisherAttachedBehavior), new PropertyMetadata(null));

    private static void SetRegionName(DependencyObject element, string value)
      => element.SetValue(RegionNameProperty, value);

    private static string GetRegionName(DependencyObject element)
      => (string)element.GetValue(RegionNameProperty);

    private static void SubscribeToLoaded(ContentControl control)
    {
      control.Loaded += LoadedHandler;
    }

    private static void SubscribeToRegionViewChanged(ContentControl control)
    {
      IRegionManager regionManager = GetRegionManagerFor(control);
      if (regionManager == null)
        return;

      string regionName = GetRegionName(control);
      if (!regionManager.Regions.ContainsRegionWithName(regionName))
        return;

      IRegion region = regionManager.Regions[regionName];

      // The handler is static, so removing it before adding it keeps one subscription per region
      // even when several observed controls share that region.
      region.ActiveViews.CollectionChanged -= OnActiveViewCollectionChanged;
      region.ActiveViews.CollectionChanged += OnActiveViewCollectionChanged;

      // Covers a view that was activated before this subscription existed.
      FireEtw(control, region);

      NotifyCollectionChangedEventHandler? regionChanged = null;
      // When the region is removed from the manager, this detaches the ActiveViews handler and
      // then the lambda itself, which is why the lambda is declared before it is assigned.
      regionChanged = (sender, args) =>
      {
        if (args.Action == NotifyCollectionChangedAction.Remove)
        {
          IRegion? removedRegion = args.OldItems!.OfType<IRegion>().FirstOrDefault((r) => string.Equals(r.Name, regionName));
          if (removedRegion == null)
          {
            return;
          }

          removedRegion.ActiveViews.CollectionChanged -= OnActiveViewCollectionChanged;
          ((INotifyCollectionChanged)sender!).CollectionChanged -= regionChanged;
        }
      };
      regionManager.Regions.CollectionChanged += regionChanged;
    }

    private static void FireEtw(ContentControl control, IRegion region)
    {
      if (!GetAlreadyObservedByRegionEvents(control))
      {
        // Needs an active view of exactly the control's runtime type; a view of a derived type
        // does not count.
        if (region.ActiveViews.OfType<ContentControl>().Contains((v) => v.GetType() == control.GetType()))
        {
          FireEtw(control.GetType());
        }
      }
    }

    private static void OnActiveViewCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
      if (e.Action == NotifyCollectionChangedAction.Add)
      {
        // Each view replacer is unwrapped first. Views without the attached property have a null
        // stored type and never match.
        FrameworkElement? newElement = e.NewItems!.
          OfType<ContentControl>().
          Select((v) => v is IViewReplacer r ? r.GetCurrentView() : v). // если вью под рендер - ищы вложенную
          FirstOrDefault((v) => v.GetType() == GetObservableViewType(v));

        if (newElement != null)
        {
          SetAlreadyObservedByRegionEvents(newElement, true);
          FireEtw(newElement.GetType());
        }
      }
    }

    private static void LoadedHandler(object? sender, EventArgs args)
    {
      if (sender is ContentControl control)
      {
        InitRegionHandlers(control);
        // Detaching after the first Loaded makes setup run only once, even if the control is
        // reloaded.
        control.Loaded -= LoadedHandler;
      }
    }

    private static void InitRegionHandlers(ContentControl control)
    {
      SetRegionName(control, GetRegionNameFor(control));

      SubscribeToRegionViewChanged(control);
    }

    private static readonly ComponentTracer Trace = ComponentTracer.Get("EtwPublisher");

    private static readonly Lazy<UIEtwPublisher> EtwPublisher = new(ServiceLocator.GetService<UIEtwPublisher>);

    private static void FireEtw(Type type)
    {
      Trace.TraceInformation($"view {type.FullName} is ready to use");

      // The trace is written synchronously, while publishing is handed to Executers.InUiAsync at
      // Loaded dispatcher priority.
      Executers.InUiAsync(() => EtwPublisher.Value.HandleEvent(UIEventType.ViewReadyToUse, type.FullName), DispatcherPriority.Loaded);
    }

    private static IRegionManager? GetRegionManagerFor(ContentControl control)
    {
      // If no manager is found, the caller skips the subscription.
      IRegionManager? manager = RegionManager.GetRegionManager(control);
      if (manager == null)
      {
        manager = control.TraverseVisualParents().
          Select(RegionManager.GetRegionManager).
          FirstOrDefault((m) => m != null);
      }
      return manager;
    }

    private static string? GetRegionNameFor(ContentControl control)
    {
      string? regionName = RegionManager.GetRegionName(control);
      // Null, empty or whitespace names are skipped, and the result may be null.
      return !string.IsNullOrWhiteSpace(regionName) ? regionName : control.TraverseVisualParents()
        .Select(RegionManager.GetRegionName)
        .FirstOrDefault((n) => !string.IsNullOrWhiteSpace(n));
    }
  }
}
