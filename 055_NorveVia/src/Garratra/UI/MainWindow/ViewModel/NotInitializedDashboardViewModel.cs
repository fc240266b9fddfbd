/*
 * Shows the dashboard while initialization has not finished. On activation it subscribes to the
 * initialization service's state changes and maps each readiness state to a dashboard state.
 * Handler calls are queued onto the UI thread. Reading IsConnected reports whether the service is
 * initialized, and setting it to true asks the service to retry.
 */
using NorveVia.Ksde.UI.MainWindow.Services;
using NorveVia.Ksde.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel;

public sealed class NotInitializedDashboardViewModel : DashboardViewModelBase
{
    private DashboardState _dashboardState;
    private readonly InitializationService _initializationService;

    public NotInitializedDashboardViewModel(
        InitializationService initializationService,
        ProductUrlProvider productUrlProvider,
        NotificationDashboardStateService notificationDashboardStateService) : base(
        productUrlProvider, notificationDashboardStateService)
    {
        Guard.ArgumentIsNotNull(initializationService, nameof(initializationService));
        _initializationService = initializationService;
    }

    public DashboardState State
    {
        get => _dashboardState;
        set
        {
            // Change notification is raised on every assignment, even when the value is unchanged,
            // and each assignment is traced.
            _dashboardState = value;
            Tracer.TraceInformation($"Dashboard state: {_dashboardState}");
            RaisePropertyChanged();
        }
    }

    public bool InitializationInProgress => _initializationService.InitializationState ==
                                            ReadinessState.CheckInProgress;

    public bool IsConnected
    {
        get => _initializationService.IsInitialized;

        set
        {
            // Only true triggers a retry and false is ignored; the displayed value always comes
            // back from the getter.
            if (value)
            {
                _initializationService.RetryInitialization();
            }
        }
    }

    protected override void OnActivate()
    {
        _initializationService.InitializationStateChanged += OnReadinessStateChanged;
        // Applies the current state at once, because no change event arrives for a state reached
        // before subscribing.
        UpdateState(_initializationService.InitializationState);
    }

    protected override void OnDeactivate()
    {
        _initializationService.InitializationStateChanged -= OnReadinessStateChanged;
    }

    private void OnReadinessStateChanged(ReadinessState state)
    {
        // UpdateState asserts the UI thread, so the update is queued there rather than run on the
        // event's thread.
        InUiAsync(() => UpdateState(state));
    }

    private void UpdateState(ReadinessState state)
    {
        Guard.AssertIsUiThread();

        // Every state other than CheckInProgress, ready ones included, maps to Disconnected; for
        // example, CheckInProgress gives NotReady.
        State = state == ReadinessState.CheckInProgress ? DashboardState.NotReady : DashboardState.Disconnected;
        // Both computed properties read the service directly, so they are re-announced after each
        // update.
        RaisePropertyChanged(nameof(InitializationInProgress));
        RaisePropertyChanged(nameof(IsConnected));
    }
}
