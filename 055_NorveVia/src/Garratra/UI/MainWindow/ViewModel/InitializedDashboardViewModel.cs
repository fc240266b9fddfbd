/*
 * Composes the dashboard from two child view models, one for licensing and one for connection.
 * Each is built once from a factory in the constructor. OnActivate subscribes to eight service
 * events, then activates and refreshes each child. OnDeactivate detaches the same eight handlers
 * and deactivates both children; calling OnActivate twice without an OnDeactivate in between would
 * attach every handler twice. Most handlers defer their work through InUiAsync, then recalculate
 * the children and raise property changes, so bound views re-read derived properties such as
 * RegionCategory, ShowFreeLicense and ShowGrace. Statistics for this class are marked to be sent
 * manually.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using NorveVia.Ksde.UI.Activation.ViewModel;
using NorveVia.Ksde.UI.MainWindow.Converters;
using NorveVia.Ksde.UI.MainWindow.Services;
using NorveVia.Ksde.UI.Servers.Common;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Activation;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Ksde.UI.Services.Statistics.Legacy.UiStatistics;
using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Ksde.UI.Utils.Extensions;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.Ksde.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Interactivity;
using VpnClient = NorveVia.Platform.NativeInterop.Eka.VpnClient;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    [UiEventStatistics(Send = Send.Manually)]
    public sealed class InitializedDashboardViewModel : DashboardViewModelBase
    {
        /// <summary>
        /// Every dependency except the two factories passes through Guard. Both factories are
        /// invoked immediately, so the children exist before any activation; a null factory would
        /// throw NullReferenceException at that call.
        /// </summary>
        public InitializedDashboardViewModel(VpnConnectionEventsSubscription vpnConnectionEventsSubscription,
            LicenseStateService licenseStateService,
            RegionSelectionService regionSelectionService,
            TrafficStateService trafficStateService,
            UcpService ucpService,
            NotificationDashboardStateService notificationDashboardStateService,
            CodeActivationService codeActivationService,
            Func<DashboardLicensingViewModel> dashboardLicensingViewModelFactory,
            Func<DashboardConnectionViewModel> dashboardConnectionViewModelFactory,
            ProductUrlProvider productUrlProvider,
            KsdeUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            DashboardTilesConverter dashboardTilesConverter) : base(productUrlProvider, notificationDashboardStateService)
        {
            _vpnConnectionEventsSubscription =
                Guard.EnsureArgumentIsNotNull(vpnConnectionEventsSubscription, nameof(vpnConnectionEventsSubscription));
            _licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService, nameof(licenseStateService));
            _regionSelectionService = Guard.EnsureArgumentIsNotNull(regionSelectionService, nameof(regionSelectionService));
            _trafficStateService = Guard.EnsureArgumentIsNotNull(trafficStateService, nameof(trafficStateService));
            _ucpService = Guard.EnsureArgumentIsNotNull(ucpService, nameof(ucpService));
            _notificationDashboardStateService =
                Guard.EnsureArgumentIsNotNull(notificationDashboardStateService, nameof(notificationDashboardStateService));
            _codeActivationService = Guard.EnsureArgumentIsNotNull(codeActivationService, nameof(codeActivationService));
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory, nameof(uiEventFactory));
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender, nameof(uiEventSender));
            _dashboardTilesConverter = Guard.EnsureArgumentIsNotNull(dashboardTilesConverter, nameof(dashboardTilesConverter));
            _dashboardLicensingViewModelFactory = dashboardLicensingViewModelFactory;
            _dashboardConnectionViewModelFactory = dashboardConnectionViewModelFactory;
            DashboardLicensing = _dashboardLicensingViewModelFactory();
            DashboardConnection = _dashboardConnectionViewModelFactory();
        }

        /// <summary>
        /// Read live from the region service on every access, not cached.
        /// </summary>
        public ConnectionPurpose SelectedRegionPurpose => _regionSelectionService.SelectedRegion.Purpose;

        public DashboardLicensingViewModel DashboardLicensing { get; private set; }

        public DashboardConnectionViewModel DashboardConnection { get; private set; }

        /// <summary>
        /// While connected, the category comes from whether the connected region is optimal and
        /// whether the license is limited. In every other state it is the selected region's
        /// category from the service.
        /// </summary>
        public RegionCategory RegionCategory => DashboardConnection.State == DashboardState.Connected ?
            RegionCategoryProvider.GetConnectionRegionCategory(DashboardConnection.IsOptimalRegion, DashboardLicensing.IsLimited) :
            _regionSelectionService.SelectedRegionCategory;

        /// <summary>
        /// Recomputed by the converter on each read from the licensing child's current state.
        /// </summary>
        public DashboardTiles DashboardTiles => _dashboardTilesConverter.From(DashboardLicensing.DashboardLicensingState);

        /// <summary>
        /// All three conditions must hold. For example, a limited license with TrafficLimit 0
        /// yields false, and so does being OutOfTraffic.
        /// </summary>
        public bool ShowFreeLicense => DashboardLicensing.IsLimited && 
            DashboardConnection.State != DashboardState.OutOfTraffic && 
            DashboardConnection.TrafficLimit != 0;
        
        /// <summary>
        /// Grace is hidden while OutOfTraffic, even when the license is in grace.
        /// </summary>
        public bool ShowGrace => DashboardLicensing.IsInGrace && DashboardConnection.State != DashboardState.OutOfTraffic;

        protected override void OnActivate()
        {
            _vpnConnectionEventsSubscription.OnConnectionStateChangedEvent += OnConnectionStateChanged;
            _regionSelectionService.SelectedRegionChanged += OnSelectedRegionChanged;
            _licenseStateService.InitializedChanged += OnLicenseInitialized;
            _licenseStateService.LicenseInfoChanged += OnLicenseInfoChanged;
            _trafficStateService.TrafficInfoChanged += OnTrafficInfoChanged;
            _ucpService.StatusChanged += OnUcpServiceStatusChanged;
            _notificationDashboardStateService.NotificationDashboardStateChanged += OnNotificationDashboardStateChanged;
            _codeActivationService.ActivationComplete += OnCodeActivationComplete;
            
            // The connection child is activated and refreshed before the licensing child. The
            // final RaiseAllPropertiesChanged comes after both, so every derived property is
            // re-read once both children are current.
            DashboardConnection.Activate();
            RefreshConnectionViewModel();
            DashboardLicensing.Activate();
            RefreshLicensingViewModel();
            RaiseAllPropertiesChanged();
        }

        protected override void OnDeactivate()
        {
            // Removal works because each method group creates a delegate equal to the one added in
            // OnActivate, since it has the same method and target.
            _vpnConnectionEventsSubscription.OnConnectionStateChangedEvent -= OnConnectionStateChanged;
            _regionSelectionService.SelectedRegionChanged -= OnSelectedRegionChanged;
            _licenseStateService.InitializedChanged -= OnLicenseInitialized;
            _licenseStateService.LicenseInfoChanged -= OnLicenseInfoChanged;
            _trafficStateService.TrafficInfoChanged -= OnTrafficInfoChanged;
            _ucpService.StatusChanged -= OnUcpServiceStatusChanged;
            _notificationDashboardStateService.NotificationDashboardStateChanged -= OnNotificationDashboardStateChanged;
            _codeActivationService.ActivationComplete -= OnCodeActivationComplete;

            DashboardConnection.Deactivate();
            DashboardLicensing.Deactivate();
        }

        /// <summary>
        /// Overrides the base handler. Logging and recalculation both run inside the InUiAsync
        /// callback.
        /// </summary>
        protected override void OnNotificationDashboardStateChanged()
        {
            InUiAsync(() =>
            {
                Tracer.TraceInformation($"Notification dashboard state changed to {NotificationDashboardState}");
                RecalculateState();
            });
        }

        /// <summary>
        /// Both license arguments are ignored; any license change triggers a full recalculation of
        /// both children.
        /// </summary>
        private void OnLicenseInfoChanged(BaseLicenseType oldLicenseInfo, BaseLicenseType newLicenseInfo)
        {
            Tracer.TraceInformation("Recalculate dashboard state on license info changed");
            InUiAsync(RecalculateState);
        }

        /// <summary>
        /// Success and ActivationCodeIsAlreadyRegistered count as non-failures and do nothing here.
        /// For example, any other result code leads to OnCodeActivationFailed and a recalculation.
        /// </summary>
        private void OnCodeActivationComplete(object sender, ActivationCompleteEventArgs args)
        {
            InUiAsync(() => 
            { 
                if (args.ResultCode != CodeActivationResult.Success && 
                    args.ResultCode != CodeActivationResult.ActivationCodeIsAlreadyRegistered)
                {
                    OnCodeActivationFailed();
                }
            });
        }

        private void OnCodeActivationFailed()
        {
            Tracer.TraceInformation("Code activation in dashboard failed");
            RecalculateState();
        }

        /// <summary>
        /// Unlike most handlers here, this one calls RecalculateState directly rather than through
        /// InUiAsync. The log line reads traffic values after the recalculation.
        /// </summary>
        private void OnTrafficInfoChanged()
        {
            RecalculateState();
            Tracer.TraceInformation($"Reload traffic info, TrafficLimit:{DashboardConnection.TrafficLimit}, SpentTraffic: {DashboardConnection.SpentTraffic}, HoursTillReset: {DashboardConnection.HoursTillReset}, TrafficTileStatus: {DashboardConnection.TrafficTileStatus}");
        }

        /// <summary>
        /// The location argument is ignored. The parameterless overload below is handed to
        /// InUiAsync as a method group.
        /// </summary>
        private void OnSelectedRegionChanged(UiLocationInfo locationInfo)
        {
            InUiAsync(OnSelectedRegionChanged);
        }

        private void OnSelectedRegionChanged()
        {
            Tracer.TraceInformation("Reload selected region");
            RecalculateState();
        }

        /// <summary>
        /// The log runs on the raising thread before deferral. The deferred part refreshes only the
        /// connection child's info and raises three properties; the licensing child is not
        /// recalculated.
        /// </summary>
        private void OnConnectionStateChanged(VpnClient.ConnectionState oldState, ConnectionInfo connectionInfo)
        {
            Tracer.TraceInformation($"Connection state changed, reason - {connectionInfo.ActionReason}");
            InUiAsync(() =>
            {
                DashboardConnection.RefreshConnectionInfo();
                RaisePropertyChanged(nameof(DashboardConnection));
                RaisePropertyChanged(nameof(NotificationDashboardState));
                RaisePropertyChanged(nameof(RegionCategory));
            });
        }

        /// <summary>
        /// The boolean payload is ignored; only the DashboardLicensing change is raised.
        /// </summary>
        private void OnLicenseInitialized(object sender, DataEventArgs<bool> eventArgs)
        {
            Tracer.TraceInformation("On license initialized");
            InUiAsync(() => { RaisePropertyChanged(nameof(DashboardLicensing)); });
        }

        /// <summary>
        /// The status payload is ignored, and the property change is raised directly without
        /// InUiAsync.
        /// </summary>
        private void OnUcpServiceStatusChanged(object sender, DataEventArgs<ConnectionStatus> e)
        {
            OnUcpStatusChanged();
        }

        private void OnUcpStatusChanged()
        {
            Tracer.TraceInformation("Ucp status changed");
            RaisePropertyChanged(nameof(DashboardLicensing));
        }

        /// <summary>
        /// Licensing is recalculated before connection. RaiseAllPropertiesChanged then covers every
        /// derived property, which reads from both children.
        /// </summary>
        private void RecalculateState()
        {
            DashboardLicensing.RecalculateState();
            DashboardConnection.RecalculateState();
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Called only from OnActivate. Notifies the properties that depend on licensing state:
        /// tiles, region category and both banner flags.
        /// </summary>
        private void RefreshLicensingViewModel()
        {
            Tracer.TraceInformation("Start refreshing Licensing ViewModel");
            DashboardLicensing.Refresh();
            RaisePropertyChanged(nameof(DashboardLicensing));
            RaisePropertyChanged(nameof(DashboardTiles));
            RaisePropertyChanged(nameof(RegionCategory));
            RaisePropertyChanged(nameof(ShowFreeLicense));
            RaisePropertyChanged(nameof(ShowGrace));
            Tracer.TraceInformation("Finish refreshing Licensing ViewModel");
        }

        /// <summary>
        /// Called only from OnActivate. Notifies NotificationDashboardState and the properties
        /// derived from connection state.
        /// </summary>
        private void RefreshConnectionViewModel()
        {
            Tracer.TraceInformation("Start refreshing Connection ViewModel");
            DashboardConnection.Refresh();
            RaisePropertyChanged(nameof(DashboardConnection));
            RaisePropertyChanged(nameof(NotificationDashboardState));
            RaisePropertyChanged(nameof(RegionCategory));
            RaisePropertyChanged(nameof(ShowFreeLicense));
            RaisePropertyChanged(nameof(ShowGrace));
            Tracer.TraceInformation("Finish refreshing Connection ViewModel");
        }

        private readonly VpnConnectionEventsSubscription _vpnConnectionEventsSubscription;
        private readonly LicenseStateService _licenseStateService;
        private readonly RegionSelectionService _regionSelectionService;
        private readonly TrafficStateService _trafficStateService;
        private readonly UcpService _ucpService;
        private readonly NotificationDashboardStateService _notificationDashboardStateService;
        private readonly CodeActivationService _codeActivationService;
        private readonly KsdeUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;
        private readonly DashboardTilesConverter _dashboardTilesConverter;
        /// <summary>
        /// Kept after construction, but the constructor is the only place in this class that
        /// invokes them.
        /// </summary>
        private readonly Func<DashboardLicensingViewModel> _dashboardLicensingViewModelFactory;
        private readonly Func<DashboardConnectionViewModel> _dashboardConnectionViewModelFactory;
    }
}
