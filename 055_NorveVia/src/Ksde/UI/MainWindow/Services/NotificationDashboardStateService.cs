using System;
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Ksde.UI.Balloons;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.MainWindow.Confirmations;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Confirmations;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Ksde.UI.Services.LocationServices;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.Balloons;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using ConnectionInfo = NorveVia.Platform.NativeInterop.Eka.Ksde.ConnectionInfo;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Log;
using ConnectionState = NorveVia.Platform.NativeInterop.Eka.VpnClient.ConnectionState;

namespace NorveVia.Ksde.UI.MainWindow.Services
{
    /// <summary>
    /// Holds the notice shown on the dashboard (worked out from the initialization, licence,
    /// connection and location services states, <see cref="NotificationDashboardState.None"/> when
    /// none asks for one) and the known VPN infrastructure problems, and takes the connection
    /// notices that are shown on the dashboard instead of a popup.
    /// </summary>
    public sealed class NotificationDashboardStateService
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.MainWindow);

        private readonly InitializationService _initializationService;
        private readonly LicenseStateService _licenseStateService;
        private readonly IKnownInfraProblemsProvider _knownInfraProblemsProvider;
        private readonly DashboardNotificationsController _notificationsController;
        private readonly IVpnConnectionController _vpnConnectionController;
        private readonly RegionSelectionService _regionSelectionService;
        private readonly LocationServicesInfoProvider _locationServicesInfoProvider;
        private NotificationDashboardState _state;
        private ConnectionState _connectionState;

        public NotificationDashboardStateService(
            InitializationService initializationService,
            LicenseStateService licenseStateService,
            IKnownInfraProblemsProvider knownInfraProblemsProvider,
            DashboardNotificationsController notificationsController,
            IVpnConnectionController vpnConnectionController,
            RegionSelectionService regionSelectionService,
            VpnConnectionEventsSubscription vpnConnectionEventsSubscription,
            LocationServicesInfoProvider locationServicesInfoProvider)
        {
            _initializationService = Guard.EnsureArgumentIsNotNull(initializationService);
            _licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService);
            _knownInfraProblemsProvider = Guard.EnsureArgumentIsNotNull(knownInfraProblemsProvider);
            _notificationsController = Guard.EnsureArgumentIsNotNull(notificationsController);
            _vpnConnectionController = Guard.EnsureArgumentIsNotNull(vpnConnectionController);
            _regionSelectionService = Guard.EnsureArgumentIsNotNull(regionSelectionService);
            _locationServicesInfoProvider = Guard.EnsureArgumentIsNotNull(locationServicesInfoProvider);
            Guard.ArgumentIsNotNull(vpnConnectionEventsSubscription);

            _initializationService.InitializationStateChanged += OnInitializationStateChanged;
            _licenseStateService.LicenseInfoChanged += OnLicenseInfoChanged;
            vpnConnectionEventsSubscription.OnConnectionStateChangedEvent += OnConnectionStateChanged;
            _locationServicesInfoProvider.LocationServicesStateChanged += OnLocationServicesStateChanged;
            _connectionState = _vpnConnectionController.GetConnectionInfo().State;
            _state = GetCurrentState();
        }

        /// <summary>
        /// Raised when <see cref="State"/> changes; may come off the UI thread.
        /// </summary>
        public event Action NotificationDashboardStateChanged = delegate { };

        public NotificationDashboardState State => _state;

        /// <summary>
        /// The VPN infrastructure problem the product reports, null while there is none.
        /// </summary>
        public VpnKnownProblems? KnownProblems
        {
            get
            {
                var problem = default(VpnKnownProblems);
                return _knownInfraProblemsProvider.HasProblem(ref problem) ? problem : null;
            }
        }

        /// <summary>
        /// Shows the known infrastructure problems notice; false when there are none.
        /// </summary>
        public bool TryNotifyKnownInfraProblems()
        {
            var knownProblems = KnownProblems;
            if (knownProblems == null)
            {
                return false;
            }

            Tracer.TraceInformation($"Notify known infra problems: {knownProblems}");
            _notificationsController.AddVpnInfraProblemsNotification(new VpnInfraProblemsConfirmationData());
            return true;
        }

        /// <summary>
        /// Shows a connection notification on the dashboard instead of a popup.
        /// </summary>
        public void RaiseNotificationDashboardConnection(BalloonNotification notification)
        {
            Guard.ArgumentIsNotNull(notification);

            Tracer.TraceInformation($"Show connection notification on the dashboard: {notification.Data?.GetType().Name}");
            _notificationsController.AddVpnDisconnectedNotification(new VpnDisconnectedConfirmationData());
        }

        /// <summary>
        /// Connects again to the selected region after a connection the product could not establish.
        /// </summary>
        public void ResumeVpnConnection(CannotEstablishVpnConnectionEventData data)
        {
            Guard.ArgumentIsNotNull(data);

            Tracer.TraceInformation($"Resume VPN connection after {data.Reason}");
            _vpnConnectionController.TryConnect(_regionSelectionService.SelectedRegion, out _);
        }

        private void OnInitializationStateChanged(ReadinessState state) => Recalculate();

        private void OnLicenseInfoChanged(BaseLicenseType oldLicense, BaseLicenseType newLicense) => Recalculate();

        private void OnConnectionStateChanged(ConnectionState oldState, ConnectionInfo connectionInfo)
        {
            _connectionState = connectionInfo.State;
            Recalculate();
        }

        private void OnLocationServicesStateChanged(object sender, DataEventArgs<WlanAccessLimitationReason> e) => Recalculate();

        private void Recalculate()
        {
            var newState = GetCurrentState();
            if (newState == _state)
            {
                return;
            }

            _state = newState;
            Tracer.TraceInformation($"Notification dashboard state: {_state}");
            NotificationDashboardStateChanged();
        }

        private NotificationDashboardState GetCurrentState()
        {
            switch (_initializationService.InitializationState)
            {
                case ReadinessState.NetworkError:
                case ReadinessState.InfraError:
                case ReadinessState.ConnectivityAuthenticationFailed:
                    return NotificationDashboardState.InitializationError;
            }

            if (_licenseStateService.LicenseType?.IsActivationInProgressLicense == true)
            {
                return NotificationDashboardState.ActivationInProgress;
            }

            // The kill switch holds the traffic while the VPN is down.
            if (_connectionState == ConnectionState.TrafficLeakPrevention)
            {
                return NotificationDashboardState.KillSwitchIsActive;
            }

            switch (_locationServicesInfoProvider.GetLocationServicesState())
            {
                case WlanAccessLimitationReason.LocationservicesTurnedOff:
                case WlanAccessLimitationReason.NoLocationPermission:
                    return NotificationDashboardState.LocationServicesTurnedOff;
            }

            return NotificationDashboardState.None;
        }
    }
}
