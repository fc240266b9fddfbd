/*
 * Hosts the dashboard in a Prism region and swaps its view model in two steps. It starts with a
 * stub DataContext, then replaces it on the UI thread with the real view model once the factory's
 * task completes. If the view was already active at that point, it moves the activation-registry
 * entry to the real view model and activates it. Once the finalization stage runs, it builds the
 * dashboard content and, after the real view model exists, hands that content over. It also
 * replays any navigation that arrived before then. Navigation context is kept in a field between
 * OnNavigatedTo and OnNavigatedFrom, so the late view model can still receive it.
 */
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Dashboard.ViewModel;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Platform.UI.Shell.Dashboard.Services;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Navigation;
using Prism.Regions;
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using IActivationAware = NorveVia.UI.Common.IActivationAware;
using INavigationAware = Prism.Regions.INavigationAware;
using NavigationContext = Prism.Regions.NavigationContext;

namespace NorveVia.Kis.UI.Dashboard.View;

public partial class BBDashboardView : IActivationAware, INavigationAware, IMainWindowVisualStateAware, IRegionMemberLifetime
{
    private static readonly ComponentTracer Trace = ComponentTracer.Get("MainWindow");

    public BBDashboardView(
        BBUnifiedDashboardViewModelStub dashboardViewModelStub,
        BBUnifiedDashboardViewModelFactory bbUnifiedDashboardViewModelFactory,
        MainWindowInitializationStage mainWindowInitializationStage,
        FinalizationActionsStageBase finalizationActionsStage,
        Func<IDashboardInitilizer> bbDashboardInitializer,
        ViewActivationStateRegistry viewActivationStateRegistry)
    {
        Guard.ArgumentIsNotNull(dashboardViewModelStub, nameof(dashboardViewModelStub));
        Guard.ArgumentIsNotNull(bbUnifiedDashboardViewModelFactory, nameof(bbUnifiedDashboardViewModelFactory));
        Guard.ArgumentIsNotNull(mainWindowInitializationStage, nameof(mainWindowInitializationStage));
        Guard.ArgumentIsNotNull(finalizationActionsStage, nameof(finalizationActionsStage));

        _mainWindowInitializationStage = mainWindowInitializationStage;
        _finalizationActionsStage = finalizationActionsStage;

        _viewActivationStateRegistry = Guard.EnsureArgumentIsNotNull(viewActivationStateRegistry, nameof(viewActivationStateRegistry));

        InitializeComponent();
        DataContext = dashboardViewModelStub;

        // Captured by both continuations: it is assigned in the first one and read in the second,
        // which is chained on `unifiedDashboardAsync`, the task returned by the first.
        IBBUnifiedDashboardViewModel dashboardViewModel = null;
        var unifiedDashboardAsync = bbUnifiedDashboardViewModelFactory
            .CreateMainWindowViewModelAsync()
            .ContinueOnUi(viewModel =>
            {
                Trace.TraceInformation($"Change DataContext to real {viewModel.GetType()}");
                // The stub was the registered active object; removing it first keeps the registry
                // from holding a view model that is no longer bound.
                _viewActivationStateRegistry.UnregisterActiveView(DataContext);
                DataContext = viewModel;
                // Region activation may already have happened against the stub. In that case the
                // real view model is registered and activated by hand, since nothing else would
                // activate it.
                if (_viewActivationStateRegistry.IsViewActive(this))
                {
                    Trace.TraceInformation("Manual activate");
                    _viewActivationStateRegistry.RegisterActiveView(viewModel);
                    viewModel.Activate();
                }
                dashboardViewModel = viewModel;
            });
        _finalizationActionsStage.ContinueWith(() =>
        {
            Trace.TraceInformation("Starting creating dashboard");

            IDashboardInitilizer dashboardInitializer = bbDashboardInitializer();
            // `.Result` holds this continuation until the content has been built, so the content
            // is complete before it is handed over on the UI thread.
            IDashboardContent dashboardContent = dashboardInitializer.Initialize().Result;
            Trace.TraceInformation("Finished creating dashboard");
            // Waits for the view-model continuation, so `dashboardViewModel` is assigned before
            // the content is set on it.
            unifiedDashboardAsync.ContinueOnUi(() =>
            {
                dashboardViewModel.DashboardContent = dashboardContent;

                // A non-null context means navigation reached this view and has not navigated away
                // yet. It is forwarded only when the view model implements INavigationAware.
                if (_navigationContext != null)
                {
                    Trace.TraceInformation("Manual navigate and send event");
                    dashboardViewModel.As<INavigationAware>().Do(vm => vm.OnNavigatedTo(_navigationContext));
                }
            });
        });
        // Loading the view signals the initialization stage that the stub dashboard exists.
        Loaded += OnLoaded;
    }

    /// <summary>
    /// Prism keeps this view in its region after navigation away rather than removing it, so the
    /// stored view model and content survive.
    /// </summary>
    public bool KeepAlive { get; } = true;

    public void Activate()
    {
        Trace.TraceInformation("Dashboard is active");
        _isActivated = true;
    }

    public void Deactivate()
    {
        Trace.TraceInformation("Dashboard is not active");
        _isActivated = false;
    }

    public void OnNavigatedTo(NavigationContext navigationContext)
    {
        Trace.TraceInformation("Navigate to dashboard");
        // Stored so it can be replayed to the real view model once the dashboard content is ready.
        _navigationContext = navigationContext;
    }

    /// <summary>
    /// Returning true makes Prism reuse this single instance for every navigation to the dashboard.
    /// </summary>
    public bool IsNavigationTarget(NavigationContext navigationContext) => true;

    public void OnNavigatedFrom(NavigationContext navigationContext)
    {
        Trace.TraceInformation("Navigate from dashboard");
        // Clearing it stops a late content continuation from replaying a navigation that has
        // already ended.
        _navigationContext = null;
    }

    /// <summary>
    /// The main window shows its footer while this view is displayed.
    /// </summary>
    public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState() =>
            new(MainWindowVisualState.VisibleFooter, this);

    protected override AutomationPeer OnCreateAutomationPeer()
    {
        return null;
    }

    private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
    {
        Trace.TraceInformation("Dashboard view is loaded");
        _mainWindowInitializationStage.NotifyUnifiedDashboardStubCreated();
    }

    private readonly MainWindowInitializationStage _mainWindowInitializationStage;
    private readonly FinalizationActionsStageBase _finalizationActionsStage;
    private readonly ViewActivationStateRegistry _viewActivationStateRegistry;

    private bool _isActivated;

    
    private NavigationContext _navigationContext;
}
