/*
 * Drives the application's main window on top of NavigationInMainWindowBase: it shows and closes
 * the window and shows views inside the "InnerMainWindowRegion" Prism region. Before the window is
 * shown, MainWindowNavigationController runs its navigation blockers, and the same controller
 * answers per-view blocking questions. VisibleViewsController supplies the window's visible and
 * minimized state and is refreshed after each show. Element navigation events from
 * ElementNavigationBehavior are passed on to the view navigation events.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using NorveVia.UI.Common.Navigation;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.MainWindow.View;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Shell.Services.Trace;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Core.Visuals.AttachedBehaviors.ElementNavigationBehavior;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Platform.Services.ViewNavigation.Autotests;
using Prism.Regions;


namespace NorveVia.Kis.UI.Services.ViewNavigation
{
  public class NavigationInMainWindow : NavigationInMainWindowBase, ITraceEnabledListener
  {
    private readonly MainWindowNavigationController _navigationController;
    private readonly VisibleViewsController _visibleViewsController;

    public NavigationInMainWindow(IRegionManager regionManager,
      IUiEventController uiStatisticsSender,
      PrismViewNavigationEvents viewNavigationEvents,
      VisibleViewsController visibleViewsController,
      MainWindowNavigationController navigationController,
      MainWindowRenavigationService mainWindowRenavigationService,
      IProductStateTracer tracer,
      OptionalService<IUiNavigationController> uiNavigationController)
      : base(regionManager, uiStatisticsSender, viewNavigationEvents, mainWindowRenavigationService, uiNavigationController)
    {
      Guard.ArgumentIsNotNull(visibleViewsController);
      Guard.ArgumentIsNotNull(navigationController);
      Guard.ArgumentIsNotNull(tracer);

      this._visibleViewsController = visibleViewsController;
      this._navigationController = navigationController;

      // The event is static, so it keeps this instance referenced for as long as the subscription
      // stays.
      ElementNavigationBehavior.NavigatedToElement += this.OnNavigatedToElement;

      tracer.RegisterListener(this);
    }

    public override void ShowMainWindow(bool checkStartupViews)
    {
      // Queues the work to the UI thread and returns at once. The blocked flag returned by
      // ShowMainWindowSync is discarded here.
      Executers.InUiAsync(() => this.ShowMainWindowSync(checkStartupViews));
    }

    public override bool ShowMainWindowSync(bool checkStartupViews)
    {
      var blocked = this._navigationController.ShowNavigationBlockers(checkStartupViews);

      // The window is shown when no blocker took over. It is also shown when the window is
      // minimized, even if a blocker did take over. The caller still receives the blocker result.
      if (!blocked || this._visibleViewsController.IsMainWindowMinimized)
      {
        this.ShowMainWindowInCurrentThread();
      }

      return blocked;
    }

    public void ShowMainWindowOnlyIfNotVisible()
    {
      if (!this._visibleViewsController.IsMainWindowVisible)
      {
        // Passes true for checkStartupViews, so this path asks the blockers to check startup
        // views.
        this.ShowMainWindow(true);
      }
    }

    public void CloseMainWindow()
    {
      // Application.Current.MainWindow is wrapped by Optional and closed through Do, and the close
      // is queued to the UI thread.
      void Action() => Application.Current.MainWindow.Optional().Do(window => window.Close());
      Executers.InUiAsync(Action);
    }

    public void ShowInMainWindowEx<T>(params object[] parameters) where T : FrameworkElement
    {
      var dictionary = new Dictionary<string, object>(parameters.Length / 2);
      // Reads the params array as alternating key and value pairs. ("a", 1, "b", 2) yields {a: 1,
      // b: 2}, and with five elements i takes 1 and 3, so the trailing element is ignored. A
      // non-string key throws InvalidCastException, and a repeated key makes Dictionary.Add throw
      // ArgumentException. The Task returned by ShowInMainWindow is not awaited.
      for (var i = 1; i < parameters.Length; i += 2)
      {
        dictionary.Add((string) parameters[i - 1], parameters[i]);
      }
      this.ShowInMainWindow<T>(dictionary);
    }

    public Task ShowInMainWindow<T>(IEnumerable<KeyValuePair<string, string>> parameters = null, System.Action actionBeforeNavigate = null,
      System.Action actionAfterNavigate = null, ShowViewMode showMode = ShowViewMode.Normal)
      where T : FrameworkElement
      => base.ShowInMainWindow<T>("InnerMainWindowRegion", parameters, actionBeforeNavigate, actionAfterNavigate, showMode);

    public Task ShowInMainWindow<T>(Dictionary<string, object> parameter, System.Action actionAfterNavigate = null)
      where T : FrameworkElement
      => base.ShowInMainWindow<T>("InnerMainWindowRegion", parameter, actionAfterNavigate);

    public Task ShowPurchaseViewInMainWindow<T>(PurchaseScenario scenario, System.Action actionBeforeNavigate = null,
      IEnumerable<KeyValuePair<string, string>> uriParameters = null, Dictionary<string, object> navigationContextParameters = null, bool activateMainWindow = true, ShowViewMode showMode = ShowViewMode.Normal)
      where T : FrameworkElement
    {
      // A null dictionary is replaced with a new one, so the scenario is always stored somewhere
      // the region can receive.
      navigationContextParameters = navigationContextParameters ?? new Dictionary<string, object>();

      PurchaseScenarioHolder.SaveScenario(navigationContextParameters, scenario);

      void BeforeNavigation()
      {
        actionBeforeNavigate?.Invoke();
        // The region Context is set only just before navigating and cleared to null afterwards, so
        // the parameters are visible to this navigation alone.
        this.RegionManager.Regions["InnerMainWindowRegion"].Context = navigationContextParameters;
      }

      void AfterNavigation()
      {
        this.RegionManager.Regions["InnerMainWindowRegion"].Context = null;
      }

      var realShowMode = showMode;
      if (!activateMainWindow)
      {
        // ShowViewMode is combined bitwise: Normal with activateMainWindow false becomes Normal |
        // KeepForeground.
        realShowMode |= ShowViewMode.KeepForeground;
      }

      return base.ShowInMainWindow<T>("InnerMainWindowRegion", uriParameters, BeforeNavigation, AfterNavigation, realShowMode);
    }

    public void TraceState()
    {
      Executers.InUiAsync(() =>
      {
        var mainRegion = this.RegionManager.Regions["InnerMainWindowRegion"];
        mainRegion.TraceNavigationStack();
      });
    }

    protected override bool IsNavigationToViewBlocked<TView>(bool checkStartupViews)
    {
      return this._navigationController.IsNavigationToViewBlocked<TView>(checkStartupViews);
    }

    protected override PreviousWindowState ShowMainWindowInCurrentThread()
    {
      this.UiStatisticsSender.SendPageNavigationStatistic("NorveVia.Kis.UI.MainWindow.View.MainWindow");

      var window = Application.Current.MainWindow;
      var previoustate = PreviousWindowState.Hidden;

      // Only the container window can report its previous visibility. The other branch leaves
      // previoustate at Hidden.
      if (window is AppMainWindowContainer mainwindowContainer)
      {
        previoustate = mainwindowContainer.IsWindowVisible
          ? PreviousWindowState.Visible
          : PreviousWindowState.Hidden;

        mainwindowContainer.ShowWindow();
      }
      else
      {
        // иногда иконка пропадает
        window.SetWindowIcon();

        window.ShowInFrontOfActiveWindow(false);
      }

      // Refreshes the visible-window state after any show, so later IsMainWindowVisible and
      // IsMainWindowMinimized checks see the new state.
      this._visibleViewsController.UpdateVisibleWindows();

      return previoustate;
    }

    private void OnNavigatedToElement(object sender, ElementNavigationArgs args)
    {
      ViewNavigationEvents.NotifyNavigatedToView(args.Element, args.NavigationType);
    }
  }
}
