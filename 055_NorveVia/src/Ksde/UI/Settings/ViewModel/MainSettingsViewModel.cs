/*
 * Backs the main settings page of the VPN client UI. Each bound property either reads a live
 * source (the VpnClientSettings snapshot, the kill-switch manager, the anti-tracking and
 * anti-banner providers, the license and initialization services) or is derived from those. The
 * constructor takes the first settings snapshot and connection info. It works out _kisState and
 * IsKisIntegrationAvailable, and only then builds the commands, because the adaptive-settings
 * command is chosen from that state. Activate subscribes to all change events and refreshes;
 * Deactivate undoes each subscription, so the two must be called alternately. Most switch setters
 * edit the shared _settings object in place, push it back through SaveSettings, send a UI
 * statistics event and raise PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Bl.Notifications;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using ConnectionInfo = NorveVia.Platform.NativeInterop.Eka.Ksde.ConnectionInfo;
using NorveVia.Ksde.UI.EULA.ViewModel;
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Ksde.UI.Feedback;
using NorveVia.Ksde.UI.Feedback.ViewModel;
using NorveVia.Ksde.UI.Rebranding;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Ksde.UI.Services.Settings;
using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Settings.Services;
using NorveVia.Ksde.UI.Settings.ViewModel.AvailableVpnProtocols;
using NorveVia.Ksde.UI.Settings.ViewModel.UiTheme;
using NorveVia.Ksde.UI.Tutorial.ViewModel;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Locale;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using AntitrackingState = NorveVia.Platform.NativeInterop.Eka.Ksde.AntitrackingState;
using AntibannerState = NorveVia.Platform.NativeInterop.Eka.Ksde.AntibannerState;
using ConnectionState = NorveVia.Platform.NativeInterop.Eka.VpnClient.ConnectionState;
using ReadinessState = NorveVia.Platform.NativeInterop.Eka.Ksde.ReadinessState;
using VpnProtocol = NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProtocol;
using VpnClientSettings = NorveVia.Platform.NativeInterop.Eka.Ksde.V2.VpnClientSettings;
using Option = NorveVia.UI.Framework.Eka.Optional.Option;
using ProtectionStatistics = NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics;

namespace NorveVia.Ksde.UI.Settings.ViewModel
{
    [UiEventStatistics]
    public sealed partial class MainSettingsViewModel : SettingsPageViewModelBase
    {
        /// <summary>
        /// Dependencies checked with Guard.ArgumentIsNotNull are used only while constructing: for
        /// flags, command lambdas or one-off queries. Those passed to Guard.EnsureArgumentIsNotNull
        /// are kept in fields for the life of the view model.
        /// </summary>
        public MainSettingsViewModel(
            VpnClientSettingsManager settingsManager,
            NotificationSettingsManager notificationSettingsManager,
            ISettingsNavigationController settingsNavigationController,
            ViewLauncher viewLauncher,
            NavigationControllers navigationControllers,
            ICompatibleBaseProductController kisProductControl,
            ProductUrlProvider productUrlProvider,
            IKisUiNavigator kisUiControl,
            IRebrandingParameters rebrandingParameters,
            IKisKsdeIntegrationPolicy ksdeIntegrationPolicy,
            InitializationService initializationService,
            LicenseStateService licenseStateService,
            AgreementsManager agreementsManager,
            LocaleSettingsViewModel localeSettings,
            UiThemeSettingsViewModel uiThemeSettings,
            AgreementsSettingsViewModel agreementsSettings,
            Func<ResetHiddenNotificationsRequest> resetHiddenNotificationsRequestFactory,
            Func<KillSwitchUnsupportedOperatingSystemInteractionObject> killSwitchUnsupportedOperatingSystemInteractionObjectFactory,
            IpmNewsSettings ipmNewsSettings,
            INotificationSettingsFacadeFactory balloonNotificationSettingsFactory,
            ITrafficLeakPreventionSettingsManager trafficLeakPreventionSettingsManager,
            IRestartControl restartControl, 
            IVpnConnectionController vpnConnectionController,
            VpnConnectionEventsSubscription vpnConnectionEventsSubscription,
            ISplitTunnelingSupportState splitTunnelingSupportState,
            VpnFeaturesService vpnFeaturesService,
            IAntiTrackingStateProvider antiTrackingStateProvider,
            AntiTrackingStateEventsSubscription antiTrackingStateEventsSubscription,
            IAntiBannerStateProvider antiBannerStateProvider,
            AntiBannerStateEventsSubscription antiBannerStateEventsSubscription,
            KsdeUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            FeatureFlagsProvider featureFlagsProvider,
            RegionSelectionService regionSelectionService,
            IKisFacadeProvider kisFacadeProvider,
            UiLocationInfoFactory uiLocationInfoFactory,
            VpnFeedbackService feedbackService,
            VpnProviderModeFacade vpnProviderModeFacade,
            ValidatorsFactory validatorsFactory,
            AvailableVpnProtocolsListViewModel availableVpnProtocolsListViewModel)
            : base(navigationControllers, settingsNavigationController)
        {
            // OverrideBackNavigation is a get-only override, so it can only be assigned here; it
            // stays false for this page.
            OverrideBackNavigation = false;
            Guard.ArgumentIsNotNull(kisProductControl, nameof(kisProductControl));
            Guard.ArgumentIsNotNull(kisUiControl, nameof(kisUiControl));
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
            Guard.ArgumentIsNotNull(rebrandingParameters, nameof(rebrandingParameters));
            Guard.ArgumentIsNotNull(ksdeIntegrationPolicy, nameof(ksdeIntegrationPolicy));
            Guard.ArgumentIsNotNull(balloonNotificationSettingsFactory, nameof(balloonNotificationSettingsFactory));
            Guard.ArgumentIsNotNull(restartControl, nameof(restartControl));
            Guard.ArgumentIsNotNull(splitTunnelingSupportState, nameof(splitTunnelingSupportState));
            Guard.ArgumentIsNotNull(featureFlagsProvider, nameof(featureFlagsProvider));
            Guard.ArgumentIsNotNull(vpnFeaturesService, nameof(vpnFeaturesService));
            Guard.ArgumentIsNotNull(validatorsFactory, nameof(validatorsFactory));

            _settingsManager = Guard.EnsureArgumentIsNotNull(settingsManager, nameof(settingsManager));
            _notificationSettingsManager = Guard.EnsureArgumentIsNotNull(notificationSettingsManager, nameof(notificationSettingsManager));
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            // _settings is one snapshot object that the switch setters mutate and then hand back
            // to Apply; OnSettingsChanged replaces it whenever the manager reports new settings.
            _settings = _settingsManager.Settings;
            _initializationService = Guard.EnsureArgumentIsNotNull(initializationService, nameof(initializationService));
            _licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService, nameof(licenseStateService));
            _agreementsManager = Guard.EnsureArgumentIsNotNull(agreementsManager, nameof(agreementsManager));
            LocaleSettings = Guard.EnsureArgumentIsNotNull(localeSettings, nameof(localeSettings));
            UiThemeSettings = Guard.EnsureArgumentIsNotNull(uiThemeSettings, nameof(uiThemeSettings));
            AgreementsSettings = Guard.EnsureArgumentIsNotNull(agreementsSettings, nameof(agreementsSettings));
            _resetHiddenNotificationsRequestFactory = Guard.EnsureArgumentIsNotNull(resetHiddenNotificationsRequestFactory, nameof(resetHiddenNotificationsRequestFactory));
            _killSwitchUnsupportedOperatingSystemInteractionObjectFactory = Guard.EnsureArgumentIsNotNull(killSwitchUnsupportedOperatingSystemInteractionObjectFactory, nameof(killSwitchUnsupportedOperatingSystemInteractionObjectFactory));
            _ipmNewsSettings = Guard.EnsureArgumentIsNotNull(ipmNewsSettings, nameof(ipmNewsSettings));
            _trafficLeakPreventionSettingsManager = Guard.EnsureArgumentIsNotNull(trafficLeakPreventionSettingsManager, nameof(trafficLeakPreventionSettingsManager));
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory, nameof(uiEventFactory));
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender, nameof(uiEventSender));
            _regionSelectionService = Guard.EnsureArgumentIsNotNull(regionSelectionService, nameof(regionSelectionService));
            _uiLocationInfoFactory = Guard.EnsureArgumentIsNotNull(uiLocationInfoFactory, nameof(uiLocationInfoFactory));
            _kisFacadeProvider = Guard.EnsureArgumentIsNotNull(kisFacadeProvider, nameof(kisFacadeProvider));
            _feedbackService = Guard.EnsureArgumentIsNotNull(feedbackService, nameof(feedbackService));
            _vpnProviderModeFacade = Guard.EnsureArgumentIsNotNull(vpnProviderModeFacade, nameof(vpnProviderModeFacade));
            _vpnConnectionController = Guard.EnsureArgumentIsNotNull(vpnConnectionController, nameof(vpnConnectionController));
            _vpnConnectionEventsSubscription = Guard.EnsureArgumentIsNotNull(vpnConnectionEventsSubscription, nameof(vpnConnectionEventsSubscription));
            AvailableVpnProtocolsList = Guard.EnsureArgumentIsNotNull(availableVpnProtocolsListViewModel, nameof(availableVpnProtocolsListViewModel));

            // This validator is what IsDnsSwitchEnabled runs on Dns; a server string that fails it
            // keeps the DNS switch disabled in unlimited mode.
            _urlValidator = validatorsFactory.Presets.HttpsOnlyUrl;

            // The notification API takes a uint component id, hence the cast; this one facade
            // serves both the balloon getter in ReloadNotificationSettings and the setter of
            // IsVpnConnectionUnavailableBalloonEnabled.
            _balloonNotificationSettingsFacade = balloonNotificationSettingsFactory.GetNotificationSettingsFacade((uint)NotificationComponentId.Default);

            // Seeds _connectionInfo so that IsVpnDisconnected has a value before the first
            // connection-state event, which arrives only after Activate subscribes.
            _connectionInfo = _vpnConnectionController.GetConnectionInfo();
            _vpnFeaturesService = vpnFeaturesService;

            _antiTrackingStateProvider = antiTrackingStateProvider;
            _antiTrackingStateEventsSubscription = antiTrackingStateEventsSubscription;

            _antiBannerStateProvider = antiBannerStateProvider;
            _antiBannerStateEventsSubscription = antiBannerStateEventsSubscription;

            // Read once; it relaxes the split-tunnelling restriction tied to
            // VpnProtocol.VpnkitL2TP in both IsSplitTunnellingAllowed and
            // TryUpdateIsSplitTunellingSwitchState.
            IsWireGuardCompatibilitySplitTunneling = featureFlagsProvider.IsWireGuardCompatibilitySplitTunneling;

            // Fills _isVpnConnectionUnavailableBalloonEnabled before any binding can read the
            // property.
            ReloadNotificationSettings();

            // IsInstalled returns the install flag and writes the restart flag through ref,
            // starting from true. Installed with the flag true gives Installed, and installed with
            // it false gives NeedsReboot. Not installed gives NotInstalled whatever the flag
            // holds.
            bool isKisRestartNotRequired = true;
            _kisState = kisProductControl.IsInstalled(ref isKisRestartNotRequired) ? KisStates.Installed : KisStates.NotInstalled;
            if(_kisState == KisStates.Installed && !isKisRestartNotRequired)
            {
                _kisState = KisStates.NeedsReboot;
            }

            // Logged before the integration decision below, which branches on the same state.
            Tracer.TraceInformation($"KisInstallationState: {_kisState}");

            IsWiFiSecurityAvailable = !rebrandingParameters.ShouldDisableWiFiSecurity;

            // Decision table: a RU region or ShouldDisableHttpAdaptiveScenarios forces false.
            // Otherwise NotInstalled asks CheckAdvertisePermission, while Installed or NeedsReboot
            // asks CheckSharedAdaptiveScenariosPermission. For example, a non-RU region with
            // NeedsReboot returns whatever the shared-scenarios check says.
            if(!_licenseStateService.IsRuRegion && !rebrandingParameters.ShouldDisableHttpAdaptiveScenarios)
            {
                if(_kisState == KisStates.NotInstalled)
                {
                    IsKisIntegrationAvailable = ksdeIntegrationPolicy.CheckAdvertisePermission();
                    Tracer.TraceInformation($"Kis state is {nameof(KisStates.NotInstalled)} and {nameof(ksdeIntegrationPolicy.CheckAdvertisePermission)} returned {IsKisIntegrationAvailable}.");
                }
                else
                {
                    IsKisIntegrationAvailable = ksdeIntegrationPolicy.CheckSharedAdaptiveScenariosPermission();
                    Tracer.TraceInformation($"Kis state is not {nameof(KisStates.NotInstalled)} and {nameof(ksdeIntegrationPolicy.CheckSharedAdaptiveScenariosPermission)} returned {IsKisIntegrationAvailable}.");
                }
            }
            else
            {
                IsKisIntegrationAvailable = false;
                Tracer.TraceInformation("It is either Ru region or ShouldDisableHttpAdaptiveScenarios returned True. IsKisIntegrationAvailable is false.");
            }

            // Must follow the _kisState and IsKisIntegrationAvailable computation, since the
            // switch inside picks the adaptive command from _kisState and its CanExecute reads the
            // flag. The three arguments are not stored; they survive only inside command lambdas.
            InitializeCommands(kisUiControl, restartControl, productUrlProvider);

            // Creating these after InitializeCommands is fine, because the NeedsReboot command
            // reads RestartConfirmationRequest only when it executes.
            ConfirmResetHiddenNotificationsRequest = new InteractionRequest();
            KillSwitchUnsupportedOperatingSystemRequest = new InteractionRequest();
            KillSwitchEnableConfirmationRequest = new ConfirmationRequest();
            RestartConfirmationRequest = new ConfirmationRequest();

            // Uses the same SplitTunneling trigger that OnShowSplitTunnelingSettings increments on
            // the feedback service.
            SplitTunnelingFeedbackPanelViewModel = new VpnFeedbackPanelViewModel(VpnFeedbackTrigger.SplitTunneling, feedbackService);

            // Evaluated once per view model; no handler raises a change for it later.
            IsSplitTunnelingSettingsVisible = splitTunnelingSupportState.IsSupported();
        }

        #region Public Properties

        /// <summary>
        /// Raised by ResetHiddenNotifications with a fresh object from the injected factory on
        /// every use.
        /// </summary>
        public InteractionRequest ConfirmResetHiddenNotificationsRequest { get; }

        /// <summary>
        /// Raised by TryUpdateKillSwitchState when OperatingSystemInfo.IsWin7OrHigher is false,
        /// instead of changing the kill switch.
        /// </summary>
        public InteractionRequest KillSwitchUnsupportedOperatingSystemRequest { get; }

        /// <summary>
        /// Kill switch enable confirmation request.
        /// </summary>
        public ConfirmationRequest KillSwitchEnableConfirmationRequest { get; }

        /// <summary>
        /// Restart confirmation request.
        /// </summary>
        public ConfirmationRequest RestartConfirmationRequest { get; }

        /// <summary>
        /// Pattern shared by most switches: an equal value returns early, so a no-op assignment
        /// neither saves nor sends statistics. Otherwise the snapshot is edited, applied, reported
        /// and announced, in that order.
        /// </summary>
        public bool IsAutoStart
        {
            get => _settings.AutoStart;
            set
            {
                if(_settings.AutoStart == value)
                {
                    return;
                }

                _settings.AutoStart = value;
                SaveSettings();
                SendSettingSwitchedStatistics(nameof(IsAutoStart), value);
                RaisePropertyChanged(nameof(IsAutoStart));
            }
        }

        /// <summary>
        /// Stored in StartupAction.Enable, the same object that holds ConnectOnLaunchNotify.
        /// </summary>
        public bool ConnectOnLaunch
        {
            get => _settings.StartupAction.Enable;
            set
            {
                if(value == _settings.StartupAction.Enable)
                {
                    return;
                }

                _settings.StartupAction.Enable = value;
                SaveSettings();
                SendSettingSwitchedStatistics(nameof(ConnectOnLaunch), value);
                RaisePropertyChanged(nameof(ConnectOnLaunch));
            }
        }

        /// <summary>
        /// Has no equality check and sends no statistics event: every assignment, even of the
        /// current value, applies the settings and raises PropertyChanged.
        /// </summary>
        public bool ConnectOnLaunchNotify
        {
            get => _settings.StartupAction.PerformNotification;
            set
            {
                _settings.StartupAction.PerformNotification = value;
                SaveSettings();
                RaisePropertyChanged(nameof(ConnectOnLaunchNotify));
            }
        }

        /// <summary>
        /// Path into the nested Wi-Fi rules; the setter follows the same early-return, save, report
        /// and notify order as IsAutoStart.
        /// </summary>
        public bool ConnectOnUnsecureWiFiNotify
        {
            get => _settings.WifiGeneralSettings.InsecureNetworksRules.Action.PerformNotification;
            set
            {
                if(value == _settings.WifiGeneralSettings.InsecureNetworksRules.Action.PerformNotification)
                {
                    return;
                }

                _settings.WifiGeneralSettings.InsecureNetworksRules.Action.PerformNotification = value;
                SaveSettings();
                SendSettingSwitchedStatistics(nameof(ConnectOnUnsecureWiFiNotify), value);
                RaisePropertyChanged(nameof(ConnectOnUnsecureWiFiNotify));
            }
        }

        /// <summary>
        /// Backed by a cached field rather than by _settings. The setter writes through to the
        /// balloon sink of the VPN-unavailable notification; OnNotificationSettingsChanged re-reads
        /// the field from the facade.
        /// </summary>
        public bool IsVpnConnectionUnavailableBalloonEnabled
        {
            get => _isVpnConnectionUnavailableBalloonEnabled;
            set
            {
                _isVpnConnectionUnavailableBalloonEnabled = value;
                _balloonNotificationSettingsFacade.SetNotificationSinkEnabled(NotificationConstants.VpnConnectionUnavailableNotificationId, NotificationSinkType.Balloon, _isVpnConnectionUnavailableBalloonEnabled);
                SendSettingSwitchedStatistics(nameof(IsVpnConnectionUnavailableBalloonEnabled), value);
                RaisePropertyChanged(nameof(IsVpnConnectionUnavailableBalloonEnabled));
            }
        }

        /// <summary>
        /// The trace reads the getter before the assignment, so it logs the old and the new value.
        /// No equality check: each set writes EnableNews and sends statistics, and
        /// NewsEnabledChanged raises the property again.
        /// </summary>
        public bool CanShowNewsNotifications
        {
            get => _ipmNewsSettings.EnableNews;
            set
            {
                Tracer.TraceInformation($"Set {nameof(CanShowNewsNotifications)} = {CanShowNewsNotifications} -> {value}");
                _ipmNewsSettings.EnableNews = value;
                SendSettingSwitchedStatistics(nameof(CanShowNewsNotifications), value);

                RaisePropertyChanged(nameof(CanShowNewsNotifications));
            }
        }

        public bool IsWiFiSecurityAvailable { get; }

        public bool IsKisIntegrationAvailable { get; }

        /// <summary>
        /// Enabling while _agreementsManager.IsGdprRegion is true only opens the agreement dialog.
        /// The setting turns on later, and only if that dialog invokes the callback, which always
        /// passes true. Disabling, or enabling outside that region, applies at once through
        /// UpdateIsWiFiScenarioEnabled.
        /// </summary>
        public bool IsWiFiScenarioEnabled
        {
            get => _settings.WifiGeneralSettings.Enable;
            set
            {
                if(value && _agreementsManager.IsGdprRegion)
                {
                    _viewLauncher.ShowSmartProtectionAgreement(new SmartProtectionViewModelParameters(() => UpdateIsWiFiScenarioEnabled(true), SmartProtectionViewModelParameters.NavigationContext.FromSettings), false);
                }
                else
                {
                    UpdateIsWiFiScenarioEnabled(value);
                }
            }
        }

        /// <summary>
        /// The private setter also notifies IsSplitTunnellingAllowed, which reads this protocol. It
        /// is fed from AvailableVpnProtocolsList.SelectedProtocol in Activate and in
        /// OnAvailableVpnProtocolsListPropertyChanged.
        /// </summary>
        public VpnProtocol VpnProtocolSettings
        {
            get => _vpnProtocolSettings;
            private set => SetProperty(ref _vpnProtocolSettings, value, () => RaisePropertyChanged(nameof(IsSplitTunnellingAllowed)));
        }

        public bool IsWireGuardCompatibilitySplitTunneling { get; private set; }

        /// <summary>
        /// GetState fills the value through ref; whatever the provider leaves unchanged is returned
        /// as AT_NotInstalled. The provider is queried on every read, with no caching.
        /// </summary>
        public AntitrackingState AntiTrackingState
        {
            get
            {
                var state = AntitrackingState.AT_NotInstalled;
                _antiTrackingStateProvider.GetState(ref state);
                return state;
            }
        }

        public AntibannerState AntiBannerState
        {
            get
            {
                var state = AntibannerState.None;
                _antiBannerStateProvider.GetState(ref state);
                return state;
            }
        }

        /// <summary>
        /// Reads the saved setting, but writing goes through TryUpdateIsAntiTrackingCheckedState,
        /// which saves even when the value is unchanged.
        /// </summary>
        public bool IsAntiTrackingChecked
        {
            get => _settings.UseAntiTracking;
            set => TryUpdateIsAntiTrackingCheckedState(value);
        }

        /// <summary>
        /// Same arrangement as IsAntiTrackingChecked, backed by UseAntiBanner.
        /// </summary>
        public bool IsAntiBannerChecked
        {
            get => _settings.UseAntiBanner;
            set => TryUpdateIsAntiBannerCheckedState(value);
        }

        /// <summary>
        /// True in two cases: when disconnected with the feature available, or when checked while
        /// the feature is unavailable. Examples: connected and available gives false, so the
        /// connected disclaimer shows instead. Connected, unavailable and checked gives true.
        /// Disconnected, unavailable and unchecked gives false.
        /// </summary>
        public bool IsAntiTrackingAvailable => (IsVpnDisconnected && IsAntiTrackingFeatureAvailable) ||
                                               (IsAntiTrackingChecked && !IsAntiTrackingFeatureAvailable);

        public bool IsAntiBannerAvailable => (IsVpnDisconnected && IsAntiBannerFeatureAvailable) ||
                                             (IsAntiBannerChecked && !IsAntiBannerFeatureAvailable);

        /// <summary>
        /// Either a front-line anti-tracking state from the provider or a positive answer from
        /// _vpnFeaturesService makes the feature available.
        /// </summary>
        public bool IsAntiTrackingFeatureAvailable => IsFrontLineAntiTrackingAllowed || _vpnFeaturesService.IsAvailable(ProtectionFeature.AntiTracking);

        public bool IsAntiBannerFeatureAvailable => IsFrontLineAntiBannerAllowed || _vpnFeaturesService.IsAvailable(ProtectionFeature.AntiBanner);

        /// <summary>
        /// True exactly when IsAntiTrackingAvailable is false only because the VPN is connected and
        /// the front-line path does not apply.
        /// </summary>
        public bool IsAntiTrackingWarningVpnConnectedDisclamerVisible => !IsVpnDisconnected && !IsFrontLineAntiTrackingAllowed && IsAntiTrackingFeatureAvailable;

        /// <summary>
        /// Anti-banner counterpart of IsAntiTrackingWarningVpnConnectedDisclamerVisible, built from
        /// the same three inputs.
        /// </summary>
        public bool IsAntiBannerWarningVpnConnectedDisclamerVisible => !IsVpnDisconnected && !IsFrontLineAntiBannerAllowed && IsAntiBannerFeatureAvailable;

        /// <summary>
        /// Queries the provider again instead of reusing AntiBannerState. Only FrontLine and
        /// FrontLineAndAntiBanner count; None, the default here, does not.
        /// </summary>
        public bool IsFrontLineAntiBannerAllowed
        {
            get
            {
                var state = AntibannerState.None;
                _antiBannerStateProvider.GetState(ref state);
                return state.In(AntibannerState.FrontLine, AntibannerState.FrontLineAndAntiBanner);
            }
        }

        /// <summary>
        /// Only the three ...ByKav states count as front-line; the default AT_NotInstalled does
        /// not. This flag also gates ShowBBAntiTrackingSettingsCommand.
        /// </summary>
        public bool IsFrontLineAntiTrackingAllowed
        {
            get
            {
                var state = AntitrackingState.AT_NotInstalled;
                _antiTrackingStateProvider.GetState(ref state);
                return state.In(AntitrackingState.EnabledByKav, AntitrackingState.DisabledByKav, AntitrackingState.MonitorByKav);
            }
        }

        /// <summary>
        /// Returns an empty string when the facade cannot be obtained, because GetProductNameFull
        /// runs only after an sOk result.
        /// </summary>
        public string BaseLineProductName
        {
            get
            {
                var result = string.Empty;
                if(_kisFacadeProvider.GetFacade(out IKisFacadeAdapter kisFacade) == ResultCode.sOk)
                {
                    kisFacade.GetProductNameFull(out result);
                }
                return result;
            }
        }

        /// <summary>
        /// The getter reads the live state from the traffic-leak manager, not _settings. The setter
        /// therefore compares against that same live state before starting the update flow.
        /// </summary>
        public bool IsKillSwitchEnabled
        {
            get
            {
                return _trafficLeakPreventionSettingsManager.GetState();
            }
            set
            {
                // For KesWinPrime two simultaneous settings changes are not allowed so here we handle the case with
                // returning original value to switch control when previous settings change is not applied yet.
                if (_trafficLeakPreventionSettingsManager.GetState() == value)
                {
                    return;
                }
                TryUpdateKillSwitchState(value);
            }
        }

        /// <summary>
        /// Reads false whenever IsSplitTunnellingAllowed is false, even if the saved setting is on.
        /// That way the switch reflects what the current license and protocol permit.
        /// </summary>
        public bool IsSplitTunellingSwitchEnabled
        {
            get
            {
                return IsSplitTunnellingAllowed && _settings.SplitTunnelingSettings.Enabled;
            }
            set
            {
                TryUpdateIsSplitTunellingSwitchState(value);
            }
        }

        /// <summary>
        /// Has no equality check. Each assignment re-evaluates the adaptive command's CanExecute
        /// and the visibility that depends on NotInstalled. ShowKisSettingsAsync relies on this to
        /// disable the command while navigating.
        /// </summary>
        public KisStates KisState
        {
            get => _kisState;
            set
            {
                _kisState = value;
                _adaptiveSettingsButtonCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(nameof(KisState));
                RaisePropertyChanged(nameof(IsAdaptiveSitesSettingsVisible));
            }
        }

        public string Dns => _settings.DnsServer.Value;

        /// <summary>
        /// In limited mode the switch always reads false, and setting it opens the DNS tutorial
        /// instead. In unlimited mode a change is applied only while disconnected; while connected
        /// the assignment is silently ignored.
        /// </summary>
        public bool IsDnsChecked
        {
            get => _settings.DnsServer.Enabled && !IsLimited;
            set
            {
                if(IsLimited)
                {
                    _viewLauncher.ShowTutorial(HighlightedPremiumFeature.DnsOverHttps, () => _viewLauncher.ShowSettings(), false);
                    return;
                }

                if(IsVpnDisconnected)
                {
                     TryUpdateDnsSwitchState(value);
                }
            }
        }

        /// <summary>
        /// Hidden when no DNS server string is configured, whether it is null or empty.
        /// </summary>
        public bool IsDnsVisible => _settings.DnsServer.Value.IsNotNullOrEmpty();

        /// <summary>
        /// Because &amp;&amp; binds before ||, this reads as IsLimited || (IsVpnDisconnected
        /// &amp;&amp; valid URL). A limited license keeps the switch clickable so that the tutorial
        /// can open. Unlimited and connected disables it, and so does unlimited and disconnected
        /// with a server failing the HTTPS-only check.
        /// </summary>
        public bool IsDnsSwitchEnabled => IsLimited || IsVpnDisconnected && _urlValidator.Validate(Dns) == UrlValidationError.Ok;

        /// <summary>
        /// Only ReadinessState.Ready counts; any other state keeps the advanced settings disabled.
        /// </summary>
        public bool IsInitialized => _initializationService.InitializationState == ReadinessState.Ready;

        public bool IsLicenseInitialized => _licenseStateService.IsInitialized;

        public bool AreAdvancedSettingsEnabled => IsInitialized;

        /// <summary>
        /// Treated as limited until the license service reports initialized, so an unknown license
        /// never unlocks premium switches.
        /// </summary>
        public bool IsLimited => !IsLicenseInitialized || _licenseStateService.LicenseType.IsLimitedMode;

        /// <summary>
        /// Comes from the cached _connectionInfo, which only OnConnectionStateChanged and the
        /// constructor update.
        /// </summary>
        public bool IsVpnDisconnected => _connectionInfo.State == ConnectionState.Disconnected;

        /// <summary>
        /// Recomputed by OnAvailableVpnProtocolsChanged; the private setter does not notify, so
        /// that method raises the change itself.
        /// </summary>
        public bool IsVpnProtocolSettingsAllowed
        {
            get;
            private set;
        }

        /// <summary>
        /// Unlike IsLimited, this ignores whether the license is initialized and reads LicenseType
        /// directly.
        /// </summary>
        public bool IsKillSwitchLimited => _licenseStateService.LicenseType.IsLimitedMode;

        /// <summary>
        /// Needs AllowSplitTunnel from the license, plus a protocol other than VpnkitL2TP unless
        /// the compatibility flag is set. Example: license allows it, protocol is VpnkitL2TP, flag
        /// off gives false; the same case with the flag on gives true.
        /// </summary>
        public bool IsSplitTunnellingAllowed => _licenseStateService.LicenseType.AllowSplitTunnel &&
                                                (VpnProtocolSettings != VpnProtocol.VpnkitL2TP || IsWireGuardCompatibilitySplitTunneling);

        public bool IsSplitTunnelingSettingsVisible { get; }

        /// <summary>
        /// Requires integration permission from the constructor's decision table, and a KisState
        /// other than NotInstalled.
        /// </summary>
        public bool IsAdaptiveSitesSettingsVisible => IsKisIntegrationAvailable && KisState != KisStates.NotInstalled;

        public bool IsNewsNotificationsSettingsVisible => !IsLimited;

        public bool CanShowKisPromoNotification => !VpnProvider.IsSdWan();

        public GuiVpnProviderMode VpnProvider => _vpnProviderModeFacade.GuiMode;

        public LocaleSettingsViewModel LocaleSettings { get; }

        public UiThemeSettingsViewModel UiThemeSettings { get; }

        public AgreementsSettingsViewModel AgreementsSettings { get; }

        public VpnFeedbackPanelViewModel SplitTunnelingFeedbackPanelViewModel { get; }

        public AvailableVpnProtocolsListViewModel AvailableVpnProtocolsList { get; }

        /// <summary>
        /// Exposed through a field so that UpdateIsWiFiScenarioEnabled can call
        /// RaiseCanExecuteChanged on the concrete DelegateCommand.
        /// </summary>
        public ICommand ShowAutoEnableSettingsCommand => _showAutoEnableSettingsCommand;

        public ICommand ShowSplitTunnelingSettingsCommand { get; private set; }

        public ICommand ShowRegionalLegislation { get; private set; }

        public ICommand ResetHiddenNotificationsCommand { get; private set; }

        public ICommand SmartModeLearnMoreCommand { get; private set; }

        public ICommand ShowBBAntiTrackingSettingsCommand { get; private set; }

        public ICommand ShowBBAntiBannerSettingsCommand { get; private set; }

        /// <summary>
        /// The concrete command depends on the KisState chosen in InitializeCommands; the field
        /// stays typed DelegateCommand so that KisState and readiness changes can refresh
        /// CanExecute.
        /// </summary>
        public ICommand AdaptiveSettingsButtonCommand => _adaptiveSettingsButtonCommand;

        public ICommand DnsSettingsCommand { get; private set; }

        public ICommand DnsSettingsButtonDetailUrlCommand { get; private set; }

        #endregion

        #region Overrides

        /// <summary>
        /// Subscribes first and then forces a refresh, so no change is lost between reading and
        /// listening. AvailableVpnProtocolsList is activated only after its PropertyChanged handler
        /// is attached, so a selected-protocol update raised during activation is still seen. The
        /// last two lines sync the protocol and its count explicitly in case no event fired.
        /// </summary>
        public override void Activate()
        {
            base.Activate();

            _settingsManager.Changed += OnSettingsChanged;
            _notificationSettingsManager.Changed += OnNotificationSettingsChanged;
            _initializationService.InitializationStateChanged += OnReadinessStateChanged;
            _licenseStateService.LicenseInfoChanged += OnLicenseInfoChanged;
            _licenseStateService.InitializedChanged += OnLicenseInitialized;
            _ipmNewsSettings.NewsEnabledChanged += OnNewsSettingsChanged;
            _vpnConnectionEventsSubscription.OnConnectionStateChangedEvent += OnConnectionStateChanged;
            _antiTrackingStateEventsSubscription.OnAntiTrackingStateChangedEvent += OnAntiTrackingStateChangedEvent;
            _antiBannerStateEventsSubscription.OnAntiBannerStateChangedEvent += OnAntiBannerStateChangedEvent;
            _vpnFeaturesService.FeaturesChanged += OnFeaturesChanged;

            AvailableVpnProtocolsList.PropertyChanged += OnAvailableVpnProtocolsListPropertyChanged;
            AvailableVpnProtocolsList.AvailableVpnProtocolsChanged += OnAvailableVpnProtocolsChanged;

            AgreementsSettings.Activate();

            OnSettingsChanged();
            OnNotificationSettingsChanged();
            AvailableVpnProtocolsList.Activate();

            NavigationController.HideBackNavigation = true;

            VpnProtocolSettings = AvailableVpnProtocolsList.SelectedProtocol;
            OnAvailableVpnProtocolsChanged();
        }

        /// <summary>
        /// Mirrors Activate. The child view models are deactivated first, then every handler
        /// attached in Activate is removed, and back navigation is restored for the next page.
        /// </summary>
        public override void Deactivate()
        {
            base.Deactivate();
            AgreementsSettings.Deactivate();
            AvailableVpnProtocolsList.Deactivate();

            _settingsManager.Changed -= OnSettingsChanged;
            _notificationSettingsManager.Changed -= OnNotificationSettingsChanged;
            _initializationService.InitializationStateChanged -= OnReadinessStateChanged;
            _ipmNewsSettings.NewsEnabledChanged -= OnNewsSettingsChanged;
            _licenseStateService.LicenseInfoChanged -= OnLicenseInfoChanged;
            _licenseStateService.InitializedChanged -= OnLicenseInitialized;
            _vpnConnectionEventsSubscription.OnConnectionStateChangedEvent -= OnConnectionStateChanged;
            _antiTrackingStateEventsSubscription.OnAntiTrackingStateChangedEvent -= OnAntiTrackingStateChangedEvent;
            _antiBannerStateEventsSubscription.OnAntiBannerStateChangedEvent -= OnAntiBannerStateChangedEvent;
            _vpnFeaturesService.FeaturesChanged -= OnFeaturesChanged;
            AvailableVpnProtocolsList.PropertyChanged -= OnAvailableVpnProtocolsListPropertyChanged;
            AvailableVpnProtocolsList.AvailableVpnProtocolsChanged -= OnAvailableVpnProtocolsChanged;

            NavigationController.HideBackNavigation = false;
        }

        protected override bool OverrideBackNavigation { get; }

        /// <summary>
        /// Counts protocols other than Unknown. Two or more enable the protocol setting: [Unknown,
        /// A] counts 1 and gives false, while [A, B] counts 2 and gives true.
        /// </summary>
        private void OnAvailableVpnProtocolsChanged()
        {
            IsVpnProtocolSettingsAllowed = AvailableVpnProtocolsList.Protocols.Count(p => p.Protocol != VpnProtocol.Unknown) > 1;
            RaisePropertyChanged(nameof(IsVpnProtocolSettingsAllowed));
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Adapts the event signature to the parameterless refresh that Activate also calls
        /// directly.
        /// </summary>
        private void OnSettingsChanged(object sender, EventArgs eventArgs)
        {
            OnSettingsChanged();
        }

        private void OnNotificationSettingsChanged(object sender, EventArgs e)
        {
            OnNotificationSettingsChanged();
        }

        /// <summary>
        /// Runs on the raising thread, unlike the readiness and license-initialized handlers, which
        /// go through InUiAsync. Everything derived from IsVpnDisconnected is re-announced,
        /// including DNS and the anti-tracking and anti-banner availability and disclaimers.
        /// </summary>
        private void OnConnectionStateChanged(ConnectionState oldState, ConnectionInfo connectionInfo)
        {
            Tracer.TraceInformation($"Connection state changed, reason - {connectionInfo.ActionReason}");

            _connectionInfo = connectionInfo;
            RaisePropertyChanged(nameof(IsVpnDisconnected));
            RaisePropertyChanged(nameof(IsDnsSwitchEnabled));

            RaisePropertyChanged(nameof(IsAntiTrackingAvailable));
            RaisePropertyChanged(nameof(IsAntiTrackingWarningVpnConnectedDisclamerVisible));
            RaisePropertyChanged(nameof(IsAntiBannerAvailable));
            RaisePropertyChanged(nameof(IsAntiBannerWarningVpnConnectedDisclamerVisible));
            RaisePropertyChanged(nameof(VpnProtocolSettings));
        }

        /// <summary>
        /// The passed state is not used; the getters re-query the provider. The command is exposed
        /// as ICommand, so it is cast back to DelegateCommand to refresh its CanExecute, which
        /// reads IsFrontLineAntiTrackingAllowed.
        /// </summary>
        private void OnAntiTrackingStateChangedEvent(AntitrackingState state)
        {
            RaisePropertyChanged(nameof(IsAntiTrackingChecked));
            RaisePropertyChanged(nameof(AntiTrackingState));
            RaisePropertyChanged(nameof(IsFrontLineAntiTrackingAllowed));
            RaisePropertyChanged(nameof(IsAntiTrackingWarningVpnConnectedDisclamerVisible));
            RaisePropertyChanged(nameof(IsAntiTrackingFeatureAvailable));
            (ShowBBAntiTrackingSettingsCommand as DelegateCommand)?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Anti-banner counterpart of OnAntiTrackingStateChangedEvent; the argument is likewise
        /// ignored in favour of fresh provider reads.
        /// </summary>
        private void OnAntiBannerStateChangedEvent(AntibannerState state)
        {
            RaisePropertyChanged(nameof(IsAntiBannerChecked));
            RaisePropertyChanged(nameof(AntiBannerState));
            RaisePropertyChanged(nameof(IsFrontLineAntiBannerAllowed));
            RaisePropertyChanged(nameof(IsAntiBannerWarningVpnConnectedDisclamerVisible));
            RaisePropertyChanged(nameof(IsAntiBannerFeatureAvailable));
            (ShowBBAntiBannerSettingsCommand as DelegateCommand)?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Swaps in the manager's current snapshot, so later setters edit and apply the new object.
        /// It then re-announces the properties read from the settings or the kill-switch state.
        /// </summary>
        private void OnSettingsChanged()
        {
            _settings = _settingsManager.Settings;
            Tracer.TraceInformation("Ksde main settings - new settings arrived:\n" +
                             $"AutoStart = {_settings.AutoStart}\n" +
                             $"ConnectOnLaunch = {_settings.StartupAction.Enable}\n" +
                             $"ConnectOnLauncherNotify = {_settings.StartupAction.PerformNotification}\n");

            RaisePropertyChanged(nameof(IsAutoStart));
            RaisePropertyChanged(nameof(ConnectOnLaunch));
            RaisePropertyChanged(nameof(ConnectOnLaunchNotify));
            RaisePropertyChanged(nameof(ConnectOnUnsecureWiFiNotify));
            RaisePropertyChanged(nameof(IsKillSwitchEnabled));
            RaisePropertyChanged(nameof(IsSplitTunellingSwitchEnabled));
            RaisePropertyChanged(nameof(IsDnsVisible));
            RaisePropertyChanged(nameof(Dns));
            RaisePropertyChanged(nameof(IsDnsChecked));
            RaisePropertyChanged(nameof(IsDnsSwitchEnabled));
        }

        /// <summary>
        /// Reloads the cached balloon flag before announcing it, so bindings read the fresh value.
        /// </summary>
        private void OnNotificationSettingsChanged()
        {
            ReloadNotificationSettings();
            RaisePropertyChanged(nameof(IsVpnConnectionUnavailableBalloonEnabled));
        }

        private void ReloadNotificationSettings()
        {
            _isVpnConnectionUnavailableBalloonEnabled = _balloonNotificationSettingsFacade.IsNotificationSinkEnabled(NotificationConstants.VpnConnectionUnavailableNotificationId, NotificationSinkType.Balloon);
        }

        /// <summary>
        /// Only re-announces the property; the getter reads EnableNews directly, so the event
        /// payload is not needed.
        /// </summary>
        private void OnNewsSettingsChanged(object sender, DataEventArgs<bool> args)
        {
            RaisePropertyChanged(nameof(CanShowNewsNotifications));
        }

        /// <summary>
        /// Marshalled to the UI thread. AreAdvancedSettingsEnabled mirrors IsInitialized, and the
        /// Installed-state adaptive command's CanExecute depends on it.
        /// </summary>
        private void OnReadinessStateChanged(ReadinessState state)
        {
            InUiAsync(() =>
            {
                RaisePropertyChanged(nameof(IsInitialized));
                RaisePropertyChanged(nameof(AreAdvancedSettingsEnabled));
                _adaptiveSettingsButtonCommand.RaiseCanExecuteChanged();
            });
        }

        /// <summary>
        /// Marshalled to the UI thread. Initialization flips IsLimited, so every property built on
        /// IsLimited or the license type is re-announced here.
        /// </summary>
        private void OnLicenseInitialized(object sender, DataEventArgs<bool> eventArgs)
        {
            InUiAsync(() =>
            {
                RaisePropertyChanged(nameof(IsLicenseInitialized));

                RaisePropertyChanged(nameof(IsLimited));
                RaisePropertyChanged(nameof(IsAntiTrackingAvailable));
                RaisePropertyChanged(nameof(IsAntiTrackingWarningVpnConnectedDisclamerVisible));
                RaisePropertyChanged(nameof(IsAntiTrackingChecked));
                RaisePropertyChanged(nameof(AntiTrackingState));
                RaisePropertyChanged(nameof(IsAntiBannerAvailable));
                RaisePropertyChanged(nameof(IsAntiBannerWarningVpnConnectedDisclamerVisible));
                RaisePropertyChanged(nameof(IsAntiBannerChecked));
                RaisePropertyChanged(nameof(AntiBannerState));
                RaisePropertyChanged(nameof(IsDnsSwitchEnabled));
                RaisePropertyChanged(nameof(VpnProtocolSettings));
                RaisePropertyChanged(nameof(IsKillSwitchLimited));
                RaisePropertyChanged(nameof(IsSplitTunnellingAllowed));
                RaisePropertyChanged(nameof(IsSplitTunellingSwitchEnabled));
                RaisePropertyChanged(nameof(IsDnsChecked));
                RaisePropertyChanged(nameof(IsVpnDisconnected));
                RaisePropertyChanged(nameof(IsNewsNotificationsSettingsVisible));
            });
        }

        /// <summary>
        /// Both license arguments are ignored; the getters read the current license type from
        /// _licenseStateService. This handler runs on the raising thread.
        /// </summary>
        private void OnLicenseInfoChanged(BaseLicenseType a, BaseLicenseType __)
        {
            RaisePropertyChanged(nameof(IsLimited));
            RaisePropertyChanged(nameof(IsAntiTrackingAvailable));
            RaisePropertyChanged(nameof(IsAntiTrackingWarningVpnConnectedDisclamerVisible));
            RaisePropertyChanged(nameof(IsAntiTrackingChecked));
            RaisePropertyChanged(nameof(AntiTrackingState));
            RaisePropertyChanged(nameof(IsAntiBannerAvailable));
            RaisePropertyChanged(nameof(IsAntiBannerWarningVpnConnectedDisclamerVisible));
            RaisePropertyChanged(nameof(IsAntiBannerChecked));
            RaisePropertyChanged(nameof(AntiBannerState));
            RaisePropertyChanged(nameof(IsVpnDisconnected));
            RaisePropertyChanged(nameof(VpnProtocolSettings));
            RaisePropertyChanged(nameof(IsKillSwitchLimited));
            RaisePropertyChanged(nameof(IsKillSwitchEnabled));
            RaisePropertyChanged(nameof(IsSplitTunnellingAllowed));
            RaisePropertyChanged(nameof(IsSplitTunellingSwitchEnabled));
            RaisePropertyChanged(nameof(IsDnsChecked));
            RaisePropertyChanged(nameof(IsDnsSwitchEnabled));
            RaisePropertyChanged(nameof(IsNewsNotificationsSettingsVisible));
        }

        /// <summary>
        /// Counts the visit towards the split-tunnelling feedback trigger before navigating.
        /// </summary>
        private void OnShowSplitTunnelingSettings()
        {
            _feedbackService.IncrementTrigger(VpnFeedbackTrigger.SplitTunneling);
            SettingsNavigationController.NavigateToSplitTunnelingSettings();
        }

        /// <summary>
        /// Feature availability feeds both the feature flags and the availability and disclaimer
        /// properties, so all of those are re-announced together.
        /// </summary>
        private void OnFeaturesChanged()
        {
            RaisePropertyChanged(nameof(IsAntiTrackingFeatureAvailable));
            RaisePropertyChanged(nameof(IsAntiTrackingWarningVpnConnectedDisclamerVisible));
            RaisePropertyChanged(nameof(IsFrontLineAntiTrackingAllowed));
            RaisePropertyChanged(nameof(IsAntiTrackingAvailable));
            RaisePropertyChanged(nameof(IsAntiBannerFeatureAvailable));
            RaisePropertyChanged(nameof(IsAntiBannerWarningVpnConnectedDisclamerVisible));
            RaisePropertyChanged(nameof(IsFrontLineAntiBannerAllowed));
            RaisePropertyChanged(nameof(IsAntiBannerAvailable));
        }

        #endregion

        #region Other handlers and event-related preprocessing

        /// <summary>
        /// Checks run in a fixed order. VpnkitL2TP without the compatibility flag ignores the
        /// change, even before the license tutorial. A disallowed license opens the tutorial, and
        /// an unchanged value does nothing. Only then does the update save and reconnect.
        /// </summary>
        private void TryUpdateIsSplitTunellingSwitchState(bool value)
        {
            // Workaround for OpenVPN L2TP where setting IsSplitTunellingSwitchEnabled to off
            // doesn't have any effect on Eka side so no need to change settings.
            if (VpnProtocolSettings == VpnProtocol.VpnkitL2TP && !IsWireGuardCompatibilitySplitTunneling)
            {
                return;
            }

            if(!IsSplitTunnellingAllowed)
            {
                _viewLauncher.ShowTutorial(HighlightedPremiumFeature.SplitTunneling, () => _viewLauncher.ShowSettings(), false);
                return;
            }

            if(_settings.SplitTunnelingSettings.Enabled == value)
            {
                return;
            }

            UpdateIsSplitTunellingSwitchState(value);
        }

        /// <summary>
        /// No equality check: every assignment saves and sends an anti-tracking tick event, even
        /// when the value is unchanged.
        /// </summary>
        private void TryUpdateIsAntiTrackingCheckedState(bool isChecked)
        {
            _settings.UseAntiTracking = isChecked;

            SendSettingSwitchedAntiTrackingStatistics(isChecked);
            SaveSettings();

            RaisePropertyChanged(nameof(IsAntiTrackingChecked));
        }

        /// <summary>
        /// Same flow as TryUpdateIsAntiTrackingCheckedState, writing UseAntiBanner and reporting to
        /// the anti-banner event group.
        /// </summary>
        private void TryUpdateIsAntiBannerCheckedState(bool isChecked)
        {
            _settings.UseAntiBanner = isChecked;

            SendSettingSwitchedAntiBannerStatistics(isChecked);
            SaveSettings();

            RaisePropertyChanged(nameof(IsAntiBannerChecked));
        }

        /// <summary>
        /// Skips the save and the statistics when the stored flag already matches.
        /// </summary>
        private void TryUpdateDnsSwitchState(bool newState)
        {
            if(_settings.DnsServer.Enabled == newState)
            {
                return;
            }

            UpdateDnsSwitchState(newState);
        }

        /// <summary>
        /// Applies before sending the tick event and raising the change, so listeners see the saved
        /// value.
        /// </summary>
        private void UpdateDnsSwitchState(bool newState)
        {
            _settings.DnsServer.Enabled = newState;

            SaveSettings();
            SendSettingSwitchedDnsStatistics(newState);
            RaisePropertyChanged(nameof(IsDnsChecked));
        }

        /// <summary>
        /// Order matters. A limited license opens the kill-switch tutorial, and an OS older than
        /// Windows 7 raises the unsupported request. Enabling waits for the confirmation callback,
        /// while disabling applies immediately. A declined confirmation only traces and leaves the
        /// state unchanged.
        /// </summary>
        private void TryUpdateKillSwitchState(bool value)
        {
            if(IsKillSwitchLimited)
            {
                _viewLauncher.ShowTutorial(HighlightedPremiumFeature.KillSwitch, () => _viewLauncher.ShowSettings(), false);
                return;
            }

            if(!OperatingSystemInfo.IsWin7OrHigher)
            {
                KillSwitchUnsupportedOperatingSystemRequest.Raise(_killSwitchUnsupportedOperatingSystemInteractionObjectFactory());
                return;
            }

            if(value)
            {
                KillSwitchEnableConfirmationRequest.Raise(() =>
                {
                    Tracer.TraceInformation("Kill switch enable confirmed");
                    UpdateKillSwitchState(true);
                },
                    () => Tracer.TraceInformation("Kill switch enable declined"));
                return;
            }

            UpdateKillSwitchState(false);
        }

        /// <summary>
        /// Three outcomes. sOk reports and announces the change. StateIsNotAllowedByLicense is only
        /// traced, without raising PropertyChanged. Any other code goes to Guard.Fail, with the
        /// result formatted in hex and by name.
        /// </summary>
        private void UpdateKillSwitchState(bool isEnabled)
        {
            var result = _trafficLeakPreventionSettingsManager.SetState(isEnabled);
            if(result == ResultCode.sOk)
            {
                SendSettingSwitchedStatistics(nameof(IsKillSwitchEnabled), isEnabled);
                RaisePropertyChanged(nameof(IsKillSwitchEnabled));
                return;
            }

            if(result == ResultCode.StateIsNotAllowedByLicense)
            {
                Tracer.TraceError("Couldn't update kill switch state, KS is not allowed by license");
                return;
            }

            Guard.Fail(@$"ITrafficLeakPreventionSettingsManager::SetState returned eka error: {result:X} {result}");
        }

        /// <summary>
        /// Saves first so that the reconnect picks up the new setting. Reconnect returns at once
        /// when the VPN is disconnected; statistics and the change notification follow either way.
        /// </summary>
        private void UpdateIsSplitTunellingSwitchState(bool isEnabled)
        {
            _settings.SplitTunnelingSettings.Enabled = isEnabled;
            SaveSettings();
            Tracer.TraceWarning("Reconnect after SplitTunneling state switching");
            Reconnect();

            SendSettingSwitchedStatistics(nameof(IsSplitTunellingSwitchEnabled), isEnabled);
            RaisePropertyChanged(nameof(IsSplitTunellingSwitchEnabled));
        }

        /// <summary>
        /// Every setter funnels through here, sending the whole mutated snapshot to the manager in
        /// one call.
        /// </summary>
        private void SaveSettings()
        {
            _settingsManager.Apply(_settings);
        }

        /// <summary>
        /// The adaptive button depends on _kisState at construction. NotInstalled gets a download
        /// link, Installed or Running opens the settings window, and NeedsReboot asks before
        /// restarting the OS. An unknown value throws UnexpectedValueException.
        /// </summary>
        private void InitializeCommands(IKisUiNavigator kisUiControl, IRestartControl restartControl, ProductUrlProvider productUrlProvider)
        {
            _showAutoEnableSettingsCommand = new DelegateCommand(() => SettingsNavigationController.NavigateToAutomaticEnableSettings(), () => IsWiFiScenarioEnabled);

            ShowRegionalLegislation = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.KsdeIntegrationLink()));

            ShowSplitTunnelingSettingsCommand = new DelegateCommand(OnShowSplitTunnelingSettings);

            SmartModeLearnMoreCommand = new NavigateExternalCommand(() => HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId("AutorunSettings")));

            ResetHiddenNotificationsCommand = new DelegateCommand(ResetHiddenNotifications);

            DnsSettingsCommand = new DelegateCommand(() => SettingsNavigationController.NavigateToDnsSettings());

            DnsSettingsButtonDetailUrlCommand = new NavigateExternalCommand(() => HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId("DnsOverHttps")));

            ShowBBAntiTrackingSettingsCommand = new DelegateCommand(() => ShowKisSettingsAsync(kisUiControl, KisNavigationTarget.AntiTrackingWindow), () => IsFrontLineAntiTrackingAllowed);
            ShowBBAntiBannerSettingsCommand = new DelegateCommand(() => ShowKisSettingsAsync(kisUiControl, KisNavigationTarget.AntiBannerWindow), () => IsFrontLineAntiBannerAllowed);

            switch(_kisState)
            {
                case KisStates.NotInstalled:
                    // NavigateExternalCommand is assignable to this DelegateCommand field, which
                    // lets KisState and readiness changes refresh it the same way.
                    _adaptiveSettingsButtonCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.GetDownloadKisLink()));
                    break;

                case KisStates.Installed:
                case KisStates.Running:
                    // CanExecute requires _kisState to equal Installed. ShowKisSettingsAsync sets
                    // Running while navigating, which disables the button until it sets Installed
                    // again.
                    _adaptiveSettingsButtonCommand = new DelegateCommand(() => ShowKisSettingsAsync(kisUiControl, KisNavigationTarget.KES), () => _kisState == KisStates.Installed && IsKisIntegrationAvailable && AreAdvancedSettingsEnabled);
                    break;

                case KisStates.NeedsReboot:
                    // The restart runs only from the confirmation callback, and a decline is only
                    // traced. CanExecute depends solely on IsKisIntegrationAvailable, not on
                    // readiness.
                    _adaptiveSettingsButtonCommand = new DelegateCommand(() => RestartConfirmationRequest.Raise(() =>
                    {
                        Tracer.TraceInformation("Reboot confirmed");
                        restartControl.RestartOs();
                    }, () => Tracer.TraceInformation("Reboot declined")), () => IsKisIntegrationAvailable);
                    break;

                default:
                    throw new UnexpectedValueException(_kisState);
            }
        }

        /// <summary>
        /// Runs synchronously up to StartNew. The state is set to Running on the calling thread,
        /// and Navigate runs as a task with a non-OK code logged as eight hex digits. The
        /// continuation on the UI thread then sets Installed, whatever the result.
        /// </summary>
        private void ShowKisSettingsAsync(IKisUiNavigator kisUiControl, KisNavigationTarget commandId)
        {
            KisState = KisStates.Running;
            Task.Factory.StartNew(() =>
            {
                var result = kisUiControl.Navigate(commandId);
                if(result != ResultCode.sOk)
                {
                    Tracer.TraceError($"Navigate to {commandId} failed, result code: {result:X8}");
                }

                return result;
            }).ContinueOnUi(() => KisState = KisStates.Installed);
        }

        /// <summary>
        /// Creates a new request object from the factory on each click, so no interaction state
        /// carries over between raises.
        /// </summary>
        private void ResetHiddenNotifications()
        {
            ConfirmResetHiddenNotificationsRequest.Raise(_resetHiddenNotificationsRequestFactory());
        }

        /// <summary>
        /// Queries fresh connection info instead of trusting _connectionInfo. It rebuilds the
        /// settings with OptimalLocationId substituted for optimal main or proxy locations, so the
        /// optimal choice is kept. Reason is Automatic, and the current Profile is kept. A failed
        /// Connect is only traced.
        /// </summary>
        private void Reconnect()
        {
            var currentConnectionInfo = _vpnConnectionController.GetConnectionInfo();

            if(currentConnectionInfo.State == ConnectionState.Disconnected)
            {
                Tracer.TraceInformation("Reconnect not required");
                return;
            }

            var connectionSettings = new ConnectionSettings
            {
                Location = currentConnectionInfo.IsOptimalLocation ? NativeConstants.OptimalLocationId : currentConnectionInfo.Location,
                ProxyLocation = currentConnectionInfo.IsOptimalProxyLocation ? Option.FromReference(NativeConstants.OptimalLocationId) : currentConnectionInfo.ProxyLocation,
                Reason = ActionReason.Automatic,
                ReconnectCondition = ReconnectCondition.ReconnectConditionConnected,
                Profile = currentConnectionInfo.Profile
            };

            if(!_vpnConnectionController.Connect(connectionSettings))
            {
                Tracer.TraceWarning("Reconnect after SplitTunneling state switching was unsuccessful");
            }
        }

        /// <summary>
        /// Generic on/off event built from the property name and value, with this view model as the
        /// event source.
        /// </summary>
        private void SendSettingSwitchedStatistics(string settingName, bool settingValue)
        {
            var uiEvent = _uiEventFactory.CreatePropertySwitchedEvent(settingName, settingValue, this);
            _uiEventSender.Send(uiEvent);
        }

        /// <summary>
        /// DNS uses the tick-switched form with the CustomDNS feature group instead of the generic
        /// property event.
        /// </summary>
        private void SendSettingSwitchedDnsStatistics(bool settingValue)
        {
            var uiEvent = _uiEventFactory.CreateTickSwitchedEvent(ProtectionStatistics.FeatureUsage.EventGroup.CustomDNS, nameof(IsDnsChecked), settingValue, this);
            _uiEventSender.Send(uiEvent);
        }

        /// <summary>
        /// Same shape as the DNS helper, tagged with the AntiTracking feature group and the
        /// IsAntiTrackingChecked name.
        /// </summary>
        private void SendSettingSwitchedAntiTrackingStatistics(bool settingValue)
        {
            var uiEvent = _uiEventFactory.CreateTickSwitchedEvent(ProtectionStatistics.FeatureUsage.EventGroup.AntiTracking, nameof(IsAntiTrackingChecked), settingValue, this);
            _uiEventSender.Send(uiEvent);
        }

        /// <summary>
        /// Same shape, tagged with the AntiBanner feature group and the IsAntiBannerChecked name.
        /// </summary>
        private void SendSettingSwitchedAntiBannerStatistics(bool settingValue)
        {
            var uiEvent = _uiEventFactory.CreateTickSwitchedEvent(ProtectionStatistics.FeatureUsage.EventGroup.AntiBanner, nameof(IsAntiBannerChecked), settingValue, this);
            _uiEventSender.Send(uiEvent);
        }

        /// <summary>
        /// The auto-enable command's CanExecute reads IsWiFiScenarioEnabled, so it is refreshed
        /// right after the field changes. This is also the path the agreement dialog's callback
        /// takes.
        /// </summary>
        private void UpdateIsWiFiScenarioEnabled(bool value)
        {
            _settings.WifiGeneralSettings.Enable = value;
            _showAutoEnableSettingsCommand.RaiseCanExecuteChanged();
            SaveSettings();
            SendSettingSwitchedStatistics(nameof(IsWiFiScenarioEnabled), value);
            RaisePropertyChanged(nameof(IsWiFiScenarioEnabled));
        }

        /// <summary>
        /// The sender must be the protocols list view model, or the guard rejects it. Only
        /// SelectedProtocol is acted on. A null PropertyName makes the ?. chain yield null, so the
        /// == true test skips it.
        /// </summary>
        private void OnAvailableVpnProtocolsListPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var availableVpnProtocolsList = Guard.EnsureArgumentIsInstanceOfType<AvailableVpnProtocolsListViewModel>(sender, nameof(sender));

            if(e.PropertyName?.Equals("SelectedProtocol", StringComparison.Ordinal) == true)
            {
                var newSelectedProtocol = availableVpnProtocolsList.SelectedProtocol;
                Tracer.TraceInformation($"Recieved an AvailableVpnProtocolsList changed event. New selected protocol is {newSelectedProtocol}");
                VpnProtocolSettings = newSelectedProtocol;
            }
        }

        #endregion

        #region Private fields

        /// <summary>
        /// Shared mutable snapshot: setters edit it in place and SaveSettings applies it, while
        /// OnSettingsChanged replaces it outright.
        /// </summary>
        private VpnClientSettings _settings;

        /// <summary>
        /// Starts as one of NotInstalled, Installed or NeedsReboot. ShowKisSettingsAsync toggles it
        /// between Running and Installed through the KisState setter.
        /// </summary>
        private KisStates _kisState;

        private readonly VpnClientSettingsManager _settingsManager;
        private readonly NotificationSettingsManager _notificationSettingsManager;
        private readonly ViewLauncher _viewLauncher;
        private readonly InitializationService _initializationService;
        private readonly LicenseStateService _licenseStateService;
        private readonly AgreementsManager _agreementsManager;
        private readonly Func<ResetHiddenNotificationsRequest> _resetHiddenNotificationsRequestFactory;
        private readonly Func<KillSwitchUnsupportedOperatingSystemInteractionObject> _killSwitchUnsupportedOperatingSystemInteractionObjectFactory;
        private readonly IpmNewsSettings _ipmNewsSettings;
        private readonly INotificationSettingsFacade _balloonNotificationSettingsFacade;
        private readonly ITrafficLeakPreventionSettingsManager _trafficLeakPreventionSettingsManager;
        private readonly KsdeUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;
        private readonly RegionSelectionService _regionSelectionService;
        private readonly IKisFacadeProvider _kisFacadeProvider;
        private readonly UiLocationInfoFactory _uiLocationInfoFactory;
        private DelegateCommand _adaptiveSettingsButtonCommand;
        private DelegateCommand _showAutoEnableSettingsCommand;

        /// <summary>
        /// Cache of the facade's balloon flag, refreshed by ReloadNotificationSettings and written
        /// by the property setter.
        /// </summary>
        private bool _isVpnConnectionUnavailableBalloonEnabled;

        /// <summary>
        /// Last known connection, from the constructor or OnConnectionStateChanged;
        /// IsVpnDisconnected reads it.
        /// </summary>
        private ConnectionInfo _connectionInfo;

        /// <summary>
        /// Backing field of VpnProtocolSettings; it holds the default value until Activate copies
        /// the selected protocol in.
        /// </summary>
        private VpnProtocol _vpnProtocolSettings;

        private readonly IVpnConnectionController _vpnConnectionController;
        private readonly VpnConnectionEventsSubscription _vpnConnectionEventsSubscription;
        private readonly VpnFeedbackService _feedbackService;
        private readonly VpnProviderModeFacade _vpnProviderModeFacade;
        private readonly VpnFeaturesService _vpnFeaturesService;

        private readonly IAntiTrackingStateProvider _antiTrackingStateProvider;
        private readonly AntiTrackingStateEventsSubscription _antiTrackingStateEventsSubscription;

        private readonly IAntiBannerStateProvider _antiBannerStateProvider;
        private readonly AntiBannerStateEventsSubscription _antiBannerStateEventsSubscription;

        /// <summary>
        /// HTTPS-only URL preset taken from the validators factory in the constructor;
        /// IsDnsSwitchEnabled calls Validate on Dns with it.
        /// </summary>
        private readonly IValidatorBuilder<UrlValidationError> _urlValidator;

        #endregion
    }
}
