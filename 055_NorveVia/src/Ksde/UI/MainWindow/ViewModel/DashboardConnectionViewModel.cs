/*
 * Drives the dashboard's connection tile. It reads a connection snapshot from the VPN controller,
 * maps it together with license and traffic data to a dashboard state, and exposes region, proxy,
 * traffic and infrastructure properties for binding. Toggling the VPN switch goes through a
 * confirmable setter and then starts a connect or a background disconnect; after a connect, a
 * three-second one-shot timer re-reads the real connection state. Activate subscribes to focus and
 * infrastructure-behavior events and refreshes, and Deactivate removes those subscriptions and
 * stops the traffic timers, so the two calls are meant to alternate. The state field, the switch
 * flag and the snapshot are shared by most members and are kept in step by SetCurrentState.
 */
namespace NorveVia.Ksde.UI.MainWindow.ViewModel;

using System;
using System.Windows.Input;
using NorveVia.Ksde.NativeInterop;
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.MainWindow.Confirmations;
using NorveVia.Ksde.UI.MainWindow.Services;
using NorveVia.Ksde.UI.MainWindow.ViewModel.Behaviors.InfaConnection;
using NorveVia.Ksde.UI.Properties;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Confirmations;
using NorveVia.Ksde.UI.Services.Environment;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Views.Shared;
using NorveVia.Platform.NativeInterop.Bl.Notifications;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using ConnectionInfo = NorveVia.Platform.NativeInterop.Eka.Ksde.ConnectionInfo;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Interactivity;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Visuals.Ksde.Services;
using NorveVia.UI.Core.Vpn;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;

[UiEventStatistics]
public sealed class DashboardConnectionViewModel : BaseViewModel, IActivationAware, IInfraConnectionBehavior
{
    private readonly ViewLauncher _viewLauncher;
    private readonly IVpnConnectionController _vpnConnectionController;
    private readonly LicenseStateService _licenseStateService;
    private readonly RegionSelectionService _regionSelectionService;
    private readonly TrafficStateService _trafficStateService;
    private readonly NotificationDashboardStateService _notificationDashboardStateService;
    private readonly DashboardNotificationsController _notificationsController;
    private readonly KsdeUiEventFactory _uiEventFactory;
    private readonly IUiEventSender _uiEventSender;
    private readonly ViewFocusStateProvider _viewFocusStateProvider;
    private readonly RegionPagesService _regionPagesService;
    private readonly FavoriteLocationsService _favoriteLocationsService;
    private readonly LocationsHolder _locationsHolder;
    private readonly ITrafficLeakPreventionSettingsManager _trafficLeakPreventionSettingsManager;
    private readonly INotificationSettingsFacade _notificationSettingsFacade;
    private readonly VpnStatementProviderWrapper _vpnStatementProviderWrapper;
    /// <summary>
    /// Supplies the infrastructure-connection values and help command that this view model
    /// re-exposes; its PropertyChanged events are forwarded only between Activate and Deactivate.
    /// </summary>
    private readonly InfraConnectionBehavior _klInfraConnectionBehavior;

    /// <summary>
    /// Backing flag for the switch; SetCurrentState overwrites it directly, so state-driven changes
    /// move the toggle without running Connect, Disconnect or the statistics event in the property
    /// setter.
    /// </summary>
    private bool                _isVpnEnabled = false;
    /// <summary>
    /// Assigned in InitializeTimers from the constructor, so they are set after construction; the
    /// null-conditional calls elsewhere just respect the nullable declaration.
    /// </summary>
    private ITimer?             _trafficRefreshTimer;
    private ITimer?             _stateRefreshTimer;
    private ITimer?             _trafficLimitCountdownTimer;
    private DashboardState      _dashboardState;
    /// <summary>
    /// Last snapshot from the VPN controller, read by many properties; it is replaced only in
    /// Refresh and RefreshConnectionInfo, and both then recalculate the state.
    /// </summary>
    private ConnectionInfo      _connectionInfo;
    private bool                _isAnimationActive;

    public DashboardConnectionViewModel(
        IVpnConnectionController vpnConnectionController,
        LicenseStateService licenseStateService,
        RegionSelectionService regionSelectionService,
        TrafficStateService trafficStateService,
        ViewLauncher viewLauncher,
        NotificationDashboardStateService notificationDashboardStateService,
        DashboardNotificationsController notificationsController,
        KsdeUiEventFactory uiEventFactory,
        IUiEventSender uiEventSender,
        ViewFocusStateProvider viewFocusStateProvider,
        RegionPagesService regionPagesService,
        FavoriteLocationsService favoriteLocationsService,
        LocationsHolder locationsHolder,
        ITrafficLeakPreventionSettingsManager trafficLeakPreventionSettingsManager,
        INotificationSettingsFacadeFactory balloonNotificationSettingsFactory,
        ProductEnvironment productEnvironment,
        VpnStatementProviderWrapper vpnStatementProviderWrapper,
        InfraConnectionBehavior klInfraConnectionBehavior)
        : base(TraceComponents.MainWindow)
    {
        // These two are only used inside the constructor, so they are checked but not stored.
        Guard.ArgumentIsNotNull(balloonNotificationSettingsFactory);
        Guard.ArgumentIsNotNull(productEnvironment);

        _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);
        _vpnConnectionController = Guard.EnsureArgumentIsNotNull(vpnConnectionController);
        _licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService);
        _regionSelectionService = Guard.EnsureArgumentIsNotNull(regionSelectionService);
        _trafficStateService = Guard.EnsureArgumentIsNotNull(trafficStateService);
        _notificationDashboardStateService = Guard.EnsureArgumentIsNotNull(notificationDashboardStateService);
        _notificationsController = Guard.EnsureArgumentIsNotNull(notificationsController);
        _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);
        _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
        _viewFocusStateProvider = Guard.EnsureArgumentIsNotNull(viewFocusStateProvider);
        _regionPagesService = Guard.EnsureArgumentIsNotNull(regionPagesService);
        _favoriteLocationsService = Guard.EnsureArgumentIsNotNull(favoriteLocationsService);
        _locationsHolder = Guard.EnsureArgumentIsNotNull(locationsHolder);
        _trafficLeakPreventionSettingsManager = Guard.EnsureArgumentIsNotNull(trafficLeakPreventionSettingsManager);
        _vpnStatementProviderWrapper = Guard.EnsureArgumentIsNotNull(vpnStatementProviderWrapper);
        _klInfraConnectionBehavior = Guard.EnsureArgumentIsNotNull(klInfraConnectionBehavior);
        // The facade is bound to the default notification component and is later asked whether the
        // kill-switch warning's balloon sink is enabled.
        _notificationSettingsFacade = balloonNotificationSettingsFactory.GetNotificationSettingsFacade((uint)NotificationComponentId.Default);

        // Timers are created before any state change can happen, so later UpdateTimers and Connect
        // calls have timers to start.
        InitializeTimers();

        ChooseRegionCommand = new DelegateCommand(OnChooseRegion);
        FavoriteRevertComand = new DelegateCommand(OnFavoriteRevert);
        // The second lambda marks only false, switching off, as needing confirmation; the third
        // shows the kill-switch warning; the last requires both the balloon sink to be enabled and
        // traffic leak prevention to be on.
        IsVpnEnabledSetter = new ConfirmablePropertySetter<bool>(value => IsVpnEnabled = value,
            value => value == false,
            ShowOnDisconnectingKillSwitchUnsecuredConnectionWarningConfirmation,
            () => IsKillSwitchWarningEnabled() && _trafficLeakPreventionSettingsManager.GetState());

        IsCubeAnimationEnabled = productEnvironment.IsCubeAnimationEnabled;
    }

    // Commands
    public ICommand ChooseRegionCommand { get; private set; }

    public ICommand FavoriteRevertComand { get; private set; }

    public bool IsAnimationActive 
    {
        get => _isAnimationActive;
        set
        {
            if (_isAnimationActive == value)
            {
                return;
            }

            _isAnimationActive = value;
            RaisePropertyChanged(nameof(IsAnimationActive));
        }
    }

    public DashboardState State
    {
        get => _dashboardState;
        set
        {
            // Equal states return early, so SetCurrentState's notifications, timer changes and
            // notification revocation run only on a real change.
            if (_dashboardState == value)
            {
                return;
            }

            SetCurrentState(value);
            Tracer.TraceInformation($"Dashboard connection state: {_dashboardState}");
        }
    }

    public NotificationDashboardState NotificationDashboardState =>
        _notificationDashboardStateService.State;
    public VpnKnownProblems? KnownProblems =>
        _notificationDashboardStateService.KnownProblems;
    public bool IsCubeAnimationEnabled { get; }

    /// <summary>
    /// Connecting is blocked while traffic is exhausted or while activation is in progress.
    /// </summary>
    public bool CanConnect =>
        !IsOutOfTraffic
        && NotificationDashboardState != NotificationDashboardState.ActivationInProgress;

    public ConfirmablePropertySetter<bool> IsVpnEnabledSetter { get; }

    public bool IsVpnEnabled
    {
        get => _isVpnEnabled;
        set
        {
            if (value == _isVpnEnabled)
            {
                return;
            }

            _isVpnEnabled = value;
            // Every real toggle is reported as a UI statistics event before the connect or
            // disconnect starts.
            _uiEventSender.Send(_uiEventFactory.CreatePropertySwitchedEvent(nameof(IsVpnEnabled), value, this));
            RaisePropertyChanged(nameof(IsVpnEnabled));

            // Only writes through this property reach this branch; SetCurrentState sets the
            // backing field directly and never calls Connect or Disconnect.
            if (value == true)
            {
                Connect();
            }
            else
            {
                Disconnect();
            }
        }
    }

    public string ConnectionRegion
    {
        // The region comes from the live connection snapshot, but it is formatted using the
        // purpose of the currently selected region.
        get => _locationsHolder.GetLocationUiPresentation(
            _connectionInfo.Location.NormalizeRegionForAvailability(),
            _regionSelectionService.SelectedRegion.Purpose);
    }

    public string ConnectionProxyLocation
    {
        // A missing proxy location becomes an empty string before normalization, so the binding
        // gets a string rather than an empty optional.
        get => (_connectionInfo.ProxyLocation.UnwrapOrCreate(() => string.Empty)).NormalizeRegionForAvailability();
    }
    public bool HasConnectionProxyLocation => _connectionInfo.ProxyLocation.HasValue;
    /// <summary>
    /// While connected, the category comes from the live connection; in every other state it
    /// reflects the region the user has selected.
    /// </summary>
    public RegionCategory ProxyLocationCategory =>
        State == DashboardState.Connected
            ? MultihopLocationsInfoProvider.CalculateProxyLocationCategory(_connectionInfo)
            : MultihopLocationsInfoProvider.CalculateProxyLocationCategory(_regionSelectionService.SelectedRegion);
    public bool IsConnectionRegionSet => ConnectionRegion.IsNotNullOrWhiteSpace();
    public bool IsOptimalRegion => _connectionInfo.IsOptimalLocation;

    /// <summary>
    /// Same split as above: the optimal flag of the actual connection while connected, otherwise
    /// whether the user picked the automatic region.
    /// </summary>
    public bool IsAutoRegion =>
        State == DashboardState.Connected
            ? IsOptimalRegion
            : _regionSelectionService.IsAutoRegionSelected;

    public bool IsConnectionRegionSupported
    {
        get => _connectionInfo.Location.IsRegionAvailable();
    }
    public bool IsSelectedRegionSupported
    {
        // Availability is checked on the selected region's display string, the same value
        // SelectedRegion returns.
        get => SelectedRegion.IsRegionAvailable();
    }

    public bool IsSelectedRegionCanBeFavorite
    {
        get => _regionSelectionService.SelectedRegion.CanBeFavorite;
    }
    public bool IsSelectedRegionFavorite
    {
        get => _regionSelectionService.SelectedRegion.IsFavorite;
    }

    public string SelectedRegion
    {
        get => _regionSelectionService.SelectedRegion.LocationUiPresentation;
    }
    public string? SelectedProxyLocation
    {
        get => (_regionSelectionService.SelectedRegion.UnwrapedProxyLocation);
    }
    public bool HasSelectedProxyLocation => _regionSelectionService.SelectedRegion.ProxyLocationInfo.HasValue;

    public ulong TrafficLimit => _trafficStateService.TrafficLimitBytes;
    public ulong SpentTraffic => _trafficStateService.SpentTrafficBytes;

    /// <summary>
    /// The property pattern matches both a null service and a zero limit, giving 0.0 instead of a
    /// division by zero; for example, 750 spent of 1000 bytes yields 0.75. The result is not
    /// clamped to 1.0.
    /// </summary>
    public double TrafficProgress => _trafficStateService is not { TrafficLimitBytes: not 0 } ? 0.0 :
                _trafficStateService.SpentTrafficBytes * 1.0d / _trafficStateService.TrafficLimitBytes;

    public TrafficTileStatus TrafficTileStatus =>
        TrafficTileStatusProvider.GetTrafficTileStatus(TrafficProgress);
    public bool IsOutOfTraffic => State == DashboardState.OutOfTraffic;
    /// <summary>
    /// This relies on the rounding below: under half an hour left rounds to 0 and counts as less
    /// than an hour, as does any reset time already passed.
    /// </summary>
    public bool IsLessThanHourTillReset => HoursTillReset <= 0;
    /// <summary>
    /// Math.Round uses banker's rounding here: 1.5 hours left gives 2, 0.5 gives 0, and 40 minutes
    /// past the reset gives -1.
    /// </summary>
    public int HoursTillReset => (int)Math.Round((_trafficStateService.TrafficResetTime - DateTime.UtcNow).TotalHours);

    public bool IsConnectedToInfra => _klInfraConnectionBehavior.IsConnectedToInfra;
    public ICommand OpenInfraConnectionHelpCommand => _klInfraConnectionBehavior.OpenInfraConnectionHelpCommand;

    public void Activate()
    {
        Tracer.TraceInformation("DashboardConnectionViewModel.Activate");

        // Each subscription here is removed in Deactivate, so Activate and Deactivate calls must
        // alternate to avoid duplicate handlers.
        _viewFocusStateProvider.FocusChanged += ViewFocusStateProviderFocusChanged;
        _klInfraConnectionBehavior.PropertyChanged += OnKlInfraConnectionBehaviorChanged;

        // Refresh loads the snapshot and recomputes state and timers before the infrastructure
        // behavior is activated.
        Refresh();

        _klInfraConnectionBehavior.Activate();
    }

    public void Deactivate()
    {
        Tracer.TraceInformation("DashboardConnectionViewModel.Deactivate");

        // Only the traffic refresh and countdown timers are stopped; the state refresh timer stops
        // itself after its single tick.
        StopAllTimers();

        Tracer.TraceInformation("Stop traffic timer");

        _viewFocusStateProvider.FocusChanged -= ViewFocusStateProviderFocusChanged;
        _klInfraConnectionBehavior.PropertyChanged -= OnKlInfraConnectionBehaviorChanged;

        // The animation flag is re-evaluated once after unsubscribing, because focus events no
        // longer arrive to keep it current.
        UpdateAnimationState();

        _klInfraConnectionBehavior.Deactivate();
    }

    public void Refresh()
    {
        Tracer.TraceInformation("DashboardConnectionViewModel.Refresh");
        _connectionInfo = _vpnConnectionController.GetConnectionInfo();
        // UpdateTimers runs here against the previous dashboard state; RecalculateState calls it
        // again through SetCurrentState only if the state changes.
        UpdateTimers();

        RecalculateState();
        UpdateAnimationState();
    }

    public void RefreshConnectionInfo()
    {
        Tracer.TraceInformation("Reload connection info");
        // Unlike Refresh, this neither updates timers directly nor the animation flag; the
        // three-second state timer calls it.
        _connectionInfo = _vpnConnectionController.GetConnectionInfo();
        Tracer.TraceInformation($"new connection state: {_connectionInfo.State}, reason: {_connectionInfo.Reason}, region: {_connectionInfo.Location}" +
            $" (isOptimal: {_connectionInfo.IsOptimalLocation}, splitTunnelingMode: {_connectionInfo.SplitTunnelingMode}), " +
            $"proxy location: {_connectionInfo.ProxyLocation.UnwrapOrCreate(() => "NULL")}, isOptimalProxyLocation: {_connectionInfo.IsOptimalProxyLocation}, " +
            $"profile: {_connectionInfo.Profile.UnwrapOrCreate(() => "NULL")}");

        // Update the current connection state shown on the main window
        RecalculateState();
    }

    public void RecalculateState()
    {
        Tracer.TraceInformation($"{nameof(DashboardConnectionViewModel)} recalculating state, old state: {State}");

        // The setter skips SetCurrentState when the state is unchanged, but
        // RaiseAllPropertiesChanged still runs, so region, proxy and traffic bindings pick up the
        // new snapshot.
        State = GetCurrentState();
        RaiseAllPropertiesChanged();

        Tracer.TraceInformation($"{nameof(DashboardConnectionViewModel)} recalculating state, new state: {State}");
    }

    public void PushDashboardMessageRequest(VpnDisconnectedConfirmationData data)
    {
        _notificationsController.AddVpnDisconnectedNotification(data);
    }

    private void UpdateAnimationState()
    {
        IsAnimationActive = _viewFocusStateProvider.IsDashboardVisibleAndFocused();
        Tracer.TraceInformation($"IsAnimationActive: {IsAnimationActive}");
    }

    private void ViewFocusStateProviderFocusChanged(object? sender, DataEventArgs<Type> eventArgs)
    {
        UpdateAnimationState();
    }

    private DashboardState GetCurrentState()
    {
        // Exhausted traffic overrides the connection state, but only in limited license mode, with
        // zero remaining bytes and a nonzero limit; with a zero limit OutOfTraffic is never
        // chosen.
        if (_licenseStateService.LicenseType.IsLimitedMode &&
            _trafficStateService.RemainingTrafficBytes == 0
            && _trafficStateService.TrafficLimitBytes != 0)
        {
            return DashboardState.OutOfTraffic;
        }

        // Reconnecting is shown as Connecting and traffic leak prevention as Disconnected; any
        // other value throws, so new connection states must be mapped here.
        return _connectionInfo.State switch
        {
            ConnectionState.Connected => DashboardState.Connected,
            ConnectionState.Connecting or ConnectionState.Reconnecting => DashboardState.Connecting,
            ConnectionState.Disconnected or ConnectionState.TrafficLeakPrevention => DashboardState.Disconnected,
            _ => throw new UnexpectedValueException(_connectionInfo.State)
        };
    }

    private void SetCurrentState(DashboardState newDashboardState, bool expectStateRefreshing = false)
    {
        var oldDashboardState = _dashboardState;
        _dashboardState = newDashboardState;
        // The statistics event fires only on entry into OutOfTraffic, not on later recalculations
        // that stay in that state.
        if (oldDashboardState != DashboardState.OutOfTraffic && newDashboardState == DashboardState.OutOfTraffic)
            _uiEventSender.Send(_uiEventFactory.CreateMainWindowShownInStateEvent(this, newDashboardState));

        // This keeps the switch in step with the state; Disconnecting, Disconnected and
        // OutOfTraffic all leave it off.
        _isVpnEnabled = _dashboardState
            is DashboardState.Connecting
            or DashboardState.Connected;

        RaisePropertyChanged(nameof(State));
        RaisePropertyChanged(nameof(IsVpnEnabled));
        RaisePropertyChanged(nameof(CanConnect));
        RaisePropertyChanged(nameof(IsOutOfTraffic));
        RaisePropertyChanged(nameof(IsAutoRegion));
        // Timers follow the new state, so entering Connected starts traffic polling and entering
        // OutOfTraffic starts the reset countdown.
        UpdateTimers();
        if (expectStateRefreshing)
        {
            // This schedules one re-read of the connection info three seconds later, because the
            // timer's tick handler stops it again.
            _stateRefreshTimer?.Start(true);
        }
        // The check uses the current snapshot's reason as well as the new state, so a
        // client-requested disconnect also withdraws the notice.
        if (newDashboardState is DashboardState.Connected ||
            ReconnectAttemptOccurredNotificationsFilter(_connectionInfo))
        {
            _notificationsController.RevokeVpnDisconnectedNotification();
        }
    }

    /// <summary>
    /// Returns true for the reasons whose disconnect notice is cleared: a client request, or a
    /// destination region that no longer exists on the server.
    /// </summary>
    private bool ReconnectAttemptOccurredNotificationsFilter(ConnectionInfo connectionInfo)
    {
        // reason = user, destination_region_not_found, i.e. connecting to a location that has
        // just been removed from the server - Normal notifications
        if (connectionInfo.Reason is ConnectionStateReason.ClientRequest or
                ConnectionStateReason.DestinationRegionNotFound)
        {
            return true;
        }

        return false;
    }

    private void Connect()
    {
        Tracer.TraceInformation("Connecting...");

        VpnConnectionControllerExtensions.TryConnect(
            _vpnConnectionController, 
            _regionSelectionService.SelectedRegion, 
            out ResultCode connectResult);

        // Any result other than False runs the full SetCurrentState path, syncing the switch,
        // timers and notifications, and requests the three-second refresh.
        if (connectResult != ResultCode.False)
        {
            SetCurrentState(DashboardState.Connecting, expectStateRefreshing: true);
        }
        else
        {
            // something bad happened, we don't expect any state change
            this._dashboardState = DashboardState.Connecting;
            // Only the State notification is raised here and timers are left as they were; the
            // state timer below re-reads the real connection three seconds later and corrects the
            // dashboard.
            this.RaisePropertyChanged(nameof(this.State));
            _stateRefreshTimer?.Start(true);
        }
    }

    /// <summary>
    /// Queries the balloon sink of one notification id in the default component's settings; the
    /// result gates the disconnect confirmation.
    /// </summary>
    private bool IsKillSwitchWarningEnabled() => _notificationSettingsFacade.IsNotificationSinkEnabled(
            1473599481u,
            NotificationSinkType.Balloon);

    private void ShowOnDisconnectingKillSwitchUnsecuredConnectionWarningConfirmation(
        Action? additionalOnConfirmed, Action? additionalOnCanceled)
    {
        // The dashboard shows Disconnecting while the dialog is open, which also clears the switch
        // flag; cancelling sets Connected again without re-reading the connection.
        SetCurrentState(DashboardState.Disconnecting);
        _notificationsController.ShowKillSwitchUnsecuredConnectionWarningConfirmation(() =>
        {
            Tracer.TraceInformation("KillSwitchUnsecuredConnectionWarningConfirmation"
                                    + " confirmed");
            // Disconnect only starts a background task, so the callback that follows may run
            // before the disconnect finishes.
            Disconnect();
            additionalOnConfirmed?.Invoke();
        }, () =>
        {
            Tracer.TraceInformation("KillSwitchUnsecuredConnectionWarningConfirmation"
                                    + " canceled");
            SetCurrentState(DashboardState.Connected);
            additionalOnCanceled?.Invoke();
        });
    }

    private void Disconnect()
    {
        // Task needs to be stared in order to not freeze UI while waiting on Disconnect method
        // which might cause deadlock on switching to predefined views
        _ = System.Threading.Tasks.Task.Factory.StartNew(() =>
        {
            Tracer.TraceInformation("Disconnecting...");

            // This runs on a thread-pool thread and its result is discarded, so the dashboard
            // learns the new state from later refreshes, not from this task.
            _vpnConnectionController.Disconnect(new DisconnectionSettings
            {
                ActionReason = ActionReason.ExplicitClientRequest
            });
        });
    }

    private void OnChooseRegion()
    {
        // When known infrastructure problems exist, the region page is not opened and the user is
        // notified of the problems instead.
        if (KnownProblems != null)
        {
            _notificationDashboardStateService.TryNotifyKnownInfraProblems();
            return;
        }

        var regionServicePage = _regionPagesService.GetRegionPanelDueToSelectedRegion();

        _viewLauncher.ShowRegionSelectionCommonPage(regionServicePage);
    }

    private void UpdateTimers()
    {
        // Traffic counters are polled only while connected, and the reset countdown runs only in
        // OutOfTraffic; each is stopped in the other states.
        if (_dashboardState == DashboardState.Connected)
        {
            _trafficRefreshTimer?.Start(true);
            Tracer.TraceInformation("Start traffic timer");
        }
        else
        {
            _trafficRefreshTimer?.Stop();
            Tracer.TraceInformation("Stop traffic timer");
        }

        if (_dashboardState == DashboardState.OutOfTraffic)
        {
            _trafficLimitCountdownTimer?.Start(true);
        }
        else
        {
            _trafficLimitCountdownTimer?.Stop();
        }
    }

    private void StopAllTimers()
    {
        _trafficRefreshTimer?.Stop();
        _trafficLimitCountdownTimer?.Stop();
    }

    private void InitializeTimers()
    {
        // Ticks on the UI thread every minute, but traffic info is refreshed only for limited-mode
        // licenses.
        _trafficRefreshTimer = TimerFactory.CreateOnUi(interval: TimeSpan.FromMinutes(1));
        _trafficRefreshTimer.Tick += t =>
        {
            if (_licenseStateService.LicenseType.IsLimitedMode)
            {
                _trafficStateService.RefreshTrafficInfo();
            }
        };

        _stateRefreshTimer = TimerFactory.CreateOnUi(interval: TimeSpan.FromSeconds(3));
        _stateRefreshTimer.Tick += t =>
        {
            // Stopping inside the tick turns this repeating timer into a one-shot delay that
            // callers re-arm with Start.
            _stateRefreshTimer.Stop();
            RefreshConnectionInfo();
        };

        _trafficLimitCountdownTimer = TimerFactory.CreateOnUi(interval: TimeSpan.FromMinutes(5));
        // Every five minutes the hours-to-reset bindings are refreshed; once the rounded value
        // goes negative, meaning more than half an hour past the reset time, traffic info is
        // reloaded.
        _trafficLimitCountdownTimer.Tick += t => InUiAsync(() =>
        {
            RaisePropertyChanged(nameof(HoursTillReset));
            RaisePropertyChanged(nameof(IsLessThanHourTillReset));

            if (HoursTillReset < 0)
            {
                _trafficStateService.RefreshTrafficInfo();
            }
        });
    }

    private void OnFavoriteRevert()
    {
        // The favorite flag is toggled first and then read back, so the statistics action reflects
        // the new value: a region that has just become a favorite reports SelectFavoriteLocation.
        _favoriteLocationsService.RevertLocationFavoriteAttribute(_regionSelectionService.SelectedRegion);
        RaisePropertyChanged(nameof(IsSelectedRegionFavorite));

        var eventAction = IsSelectedRegionFavorite
            ? EventAction.SelectFavoriteLocation
            : EventAction.DeselectFavoriteLocation;
        // The VPN provider from the accepted statement is added to the event in its statistics
        // form.
        var vpnProvider = _vpnStatementProviderWrapper.VpnProviderFromAcceptedStatement.ToStatisticsPresentation();
        var uiEvent = _uiEventFactory.CreateFavoriteRevertEvent(_regionSelectionService.SelectedRegion, vpnProvider, this, this, eventAction);
        _uiEventSender.Send(uiEvent);
    }
    private void OnKlInfraConnectionBehaviorChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs args)
    {
        Tracer.TraceInformation($"Recieved an PropertyChanged event from the InfraConnectionBehavior. Goint to raise a depended property");
        // The name is re-raised unchanged, so bindings to IsConnectedToInfra and
        // OpenInfraConnectionHelpCommand update, because those properties share names with the
        // behavior's own.
        RaisePropertyChanged(args.PropertyName);
    }
}
