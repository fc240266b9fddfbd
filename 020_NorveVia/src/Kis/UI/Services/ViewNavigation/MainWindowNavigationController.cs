/*
 * Tracks main window navigation state: a navigation flag and a back-navigation flag, each with its
 * own changed event, plus the newest navigation across two Prism regions. Two
 * RegionLastNavigationObserver instances watch "InnerMainWindowRegion" and
 * "MainWindowContainerRegion". Whenever either one reports a change, UpdateLastNavigationInRegions
 * recomputes the newest entry. Blocking questions go to a MainWindowNavigationBlockingViewBase
 * built lazily from the injected factory. Turning back navigation off removes the BrowseBack input
 * gestures and keeps them, so turning it on again puts them back.
 */
using System;
using System.Windows.Input;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.ViewNavigation;
using Prism.Regions;
using Navigation = NorveVia.UI.Core.Navigation;
using System.Windows;


namespace NorveVia.Kis.UI.Services.ViewNavigation
{
  public class MainWindowNavigationController : IMainWindowNavigationController
  {
    private readonly RegionLastNavigationObserver _mainWindowContainerRegionObserver;
    private readonly RegionLastNavigationObserver _mainWindowRegionObserver;
    /// <summary>
    /// The factory runs only on the first IsNavigationToViewBlocked or ShowNavigationBlockers call.
    /// Lazy's default mode runs it once even if two threads ask at the same time.
    /// </summary>
    private readonly Lazy<MainWindowNavigationBlockingViewBase> _navigationBlockers;
    /// <summary>
    /// Holds the gestures to restore when back navigation is re-enabled. At first this is a copy of
    /// BrowseBack's own gestures; after a disable it is whatever ClearBrowseBackInputGestures
    /// returned.
    /// </summary>
    private InputGestureCollection _browseBackInputGestures;

    public event EventHandler IsNavigationBackEnabledChanged = EmptyDelegate.For<EventHandler>();
    public event EventHandler IsNavigationEnabledChanged = EmptyDelegate.For<EventHandler>();

    /// <summary>
    /// Guards both flags and the gesture swap. Tracing and event raising happen after the lock is
    /// released, so handlers never run while it is held.
    /// </summary>
    private readonly object _navigationPropertiesLocker = new object();

    private bool _isNavigationBackEnabled = true;
    private bool _isNavigationEnabled = true;

    public MainWindowNavigationController(IRegionManager regionManager, Func<MainWindowNavigationBlockingViewBase> navigationBlockers)
    {
      Guard.ArgumentIsNotNull(regionManager);
      Guard.ArgumentIsNotNull(navigationBlockers);

      this._navigationBlockers = new Lazy<MainWindowNavigationBlockingViewBase>(navigationBlockers);
      this._browseBackInputGestures = new InputGestureCollection(NavigationCommands.BrowseBack.InputGestures);

      this._mainWindowRegionObserver = new RegionLastNavigationObserver("InnerMainWindowRegion", regionManager);

      this._mainWindowContainerRegionObserver = new RegionLastNavigationObserver("MainWindowContainerRegion", regionManager);

      this._mainWindowRegionObserver.LastNavigationChanged += (o, e) => this.UpdateLastNavigationInRegions();
      this._mainWindowContainerRegionObserver.LastNavigationChanged += (o, e) => this.UpdateLastNavigationInRegions();
      // Seeds LastNavigationInRegions at once. It stays null if neither observer has found its
      // region yet, because their setup is queued asynchronously.
      this.UpdateLastNavigationInRegions();
    }

    public bool IsNavigationEnabled
    {
      get
      {
        lock (_navigationPropertiesLocker)
        {
          return this._isNavigationEnabled;
        }
      }
      set
      {
        lock (_navigationPropertiesLocker)
        {
          // Assigning the current value does nothing: no trace and no event.
          if (this._isNavigationEnabled == value)
          {
            return;
          }

          this._isNavigationEnabled = value;
        }
        var tracer = NavigationTrace.Tracer;
        // The arguments are the literal length and the count of formatted holes: "Navigation was "
        // (15) plus " in main window" (15) gives 30. The appends run only when the handler's out
        // flag says the message is wanted.
        var handler = new InfoInterpolatedStringHandler(30, 1, out var condition);
        if (condition)
        {
          handler.AppendLiteral("Navigation was ");
          handler.AppendFormatted(value ? "enabled" : "disabled");
          handler.AppendLiteral(" in main window");
        }
        tracer.TraceInformation(ref handler);
        this.IsNavigationEnabledChanged(this, EventArgs.Empty);
      }
    }

    public bool IsNavigationBackEnabled
    {
      get
      {
        lock (_navigationPropertiesLocker)
        {
          return this._isNavigationBackEnabled;
        }
      }
      set
      {
        lock (_navigationPropertiesLocker)
        {
          if (this._isNavigationBackEnabled == value)
          {
            return;
          }

          this._isNavigationBackEnabled = value;
          // Runs inside the lock, so the flag and the stored gesture collection change together.
          this.UpdateBrowseBackInputGestures(value);
        }
        var tracer = NavigationTrace.Tracer;
        var handler = new InfoInterpolatedStringHandler(35, 1, out var condition);
        if (condition)
        {
          handler.AppendLiteral("Back navigation was ");
          handler.AppendFormatted(value ? "enabled" : "disabled");
          handler.AppendLiteral(" in main window");
        }
        tracer.TraceInformation(ref handler);
        this.IsNavigationBackEnabledChanged(this, EventArgs.Empty);
      }
    }

    public RegionLastNavigationInfo LastNavigationInRegions { get; private set; }

    public bool IsNavigationToViewBlocked<TView>(bool checkStartupViews) where TView : FrameworkElement
    {
      return this._navigationBlockers.Value.IsNavigationToViewBlocked<TView>(checkStartupViews);
    }

    public bool ShowNavigationBlockers(bool checkStartupViews)
    {
      return this._navigationBlockers.Value.ShowNavigationBlockingView(checkStartupViews);
    }

    private void UpdateLastNavigationInRegions()
    {
      Executers.InUiSync(() =>
      {
        var containerNavigation = this._mainWindowContainerRegionObserver.LastNavigation;
        var mainWindowNavigation = this._mainWindowRegionObserver.LastNavigation;

        if (containerNavigation == null && mainWindowNavigation == null)
        {
          this.LastNavigationInRegions = null;
        }
        else if (containerNavigation == null)
        {
          this.LastNavigationInRegions = mainWindowNavigation;
        }
        else if (mainWindowNavigation == null)
        {
          this.LastNavigationInRegions = containerNavigation;
        }
        else
        {
          // Both regions have navigated, so the later timestamp wins and a tie goes to the
          // container region. For example, container at 10:00:05 and inner at 10:00:03 selects the
          // container entry.
          this.LastNavigationInRegions = (containerNavigation.Timestamp >= mainWindowNavigation.Timestamp)
            ? containerNavigation
            : mainWindowNavigation;
        }
      });
    }

    private void UpdateBrowseBackInputGestures(bool isNavigationBackEnabled)
    {
      if (isNavigationBackEnabled)
      {
        Navigation.BrowseBackInputGestures.SetBrowseBackInputGestures(this._browseBackInputGestures);
      }
      else
      {
        this._browseBackInputGestures = Navigation.BrowseBackInputGestures.ClearBrowseBackInputGestures();
      }
    }
  }
}
