/*
 * Backs a settings page for a custom DNS-over-HTTPS server. DnsSettingsViewModel owns the on/off
 * switch, an edit/save toggle and the unsaved-change prompt, while the nested DnsViewModel holds
 * the address text and its validation. Both work on one VpnClientSettings object read from the
 * settings manager at construction. Changes are written into it and pushed back through Apply,
 * which also raises a save notification and a statistics event. License and VPN connection events,
 * attached in Activate and detached in Deactivate, only refresh computed properties. The switch
 * and editing are gated by limited license mode and by the VPN being disconnected.
 */
namespace NorveVia.Ksde.UI.Settings.ViewModel
{
    using System;
    using System.Windows.Input;
    using NorveVia.Ksde.UI.Log;
    using NorveVia.Ksde.UI.Services;
    using NorveVia.Ksde.UI.Services.Licensing;
    using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
    using NorveVia.Ksde.UI.Services.Settings;
    using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;
    using NorveVia.Ksde.UI.Services.ViewNavigation;
    using NorveVia.Ksde.UI.Settings.Services;
    using NorveVia.Ksde.UI.Settings.ViewModel.SplitTunneling;
    using NorveVia.Ksde.UI.Tutorial.ViewModel;
    using NorveVia.Platform.NativeInterop.Eka.Ksde;
    using NorveVia.Platform.NativeInterop.Eka.Ksde.V2;
    using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
    using NorveVia.Platform.NativeInterop.Eka.VpnClient;
    using ConnectionInfo = NorveVia.Platform.NativeInterop.Eka.Ksde.ConnectionInfo;
    using NorveVia.UI.Common.Statistic.UiEventStatistics;
    using NorveVia.UI.Core.Help;
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Core.Times;
    using NorveVia.UI.Core.Validation;
    using NorveVia.UI.Core.Validation.Url;
    using NorveVia.UI.Core.Visuals.Enums;
    using NorveVia.UI.Core.Wpf;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.UiKit.Input.Focus;
    using NorveVia.UI.Framework.UiKit.Interactivity;

    [UiEventStatistics]
    public sealed class DnsSettingsViewModel : SettingsPageViewModelBase
    {
        private readonly ViewLauncher _viewLauncher;
        private readonly LicenseStateService _licenseStateService;
        private readonly VpnClientSettingsManager _settingsManager;
        /// <summary>
        /// Settings object taken once from the manager; the page changes its DnsServer fields in
        /// place and hands this same object to Apply on every save.
        /// </summary>
        private VpnClientSettings _settings;
        private readonly KsdeUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;
        private readonly IVpnConnectionController _vpnConnectionController;
        private readonly VpnConnectionEventsSubscription _vpnConnectionEventsSubscription;
        /// <summary>
        /// Connection snapshot read at construction and replaced only by OnConnectionStateChanged,
        /// which is attached only between Activate and Deactivate, so state changes while the page
        /// is inactive are not seen until the next event.
        /// </summary>
        private ConnectionInfo _connectionInfo;
        private bool _isEditing;
        /// <summary>
        /// Raw switch state; IsDnsChecked masks it to false in limited mode without overwriting it.
        /// </summary>
        private bool _isDnsChecked;
        
        public DnsSettingsViewModel(
            ViewLauncher viewLauncher,
            VpnClientSettingsManager settingsManager,
            UserSettingsStorage userSettingsStorage,
            KsdeUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            LicenseStateService licenseStateService,
            NavigationControllers navigationControllers,
            IVpnConnectionController vpnConnectionController,
            VpnConnectionEventsSubscription vpnConnectionEventsSubscription,
            ISettingsNavigationController settingsNavigationController,
            ITimesProvider timesProvider,
            ValidatorsFactory validatorsFactory) : base(navigationControllers, settingsNavigationController, TraceComponents.DnsSettings)
        {
            Guard.ArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(settingsManager, null, nameof(settingsManager));
            Guard.ArgumentIsNotNull(uiEventFactory, null, nameof(uiEventFactory));
            Guard.ArgumentIsNotNull(uiEventSender, null, nameof(uiEventSender));
            Guard.ArgumentIsNotNull(licenseStateService, null, nameof(licenseStateService));
            Guard.ArgumentIsNotNull(vpnConnectionController, null, nameof(vpnConnectionController));
            Guard.ArgumentIsNotNull(vpnConnectionEventsSubscription, null, nameof(vpnConnectionEventsSubscription));
            Guard.ArgumentIsNotNull(validatorsFactory, null, nameof(validatorsFactory));

            _viewLauncher = viewLauncher;
            _licenseStateService = licenseStateService;
            _settingsManager = settingsManager;
            _settings = settingsManager.Settings;
            _uiEventFactory = uiEventFactory;
            _uiEventSender = uiEventSender;
            _vpnConnectionController = vpnConnectionController;
            _vpnConnectionEventsSubscription = vpnConnectionEventsSubscription;
            _connectionInfo = _vpnConnectionController.GetConnectionInfo();
            _isDnsChecked = _settings.DnsServer.Enabled;

            SettingsSavedRequestTimeout = timesProvider.GetTimeSpan(TimeId.SettingsSavedNotificationTimeout);

            DnsViewModel = new DnsViewModel(_settings.DnsServer.Value, userSettingsStorage, validatorsFactory);

            // if empty 
            IsDnsEditing = string.IsNullOrEmpty(DnsViewModel.Dns);

            DnsChangeSettingsCommand = new DelegateCommand(OnChangeSettings);
            DnsSettingsButtonDetailCommand = new NavigateExternalCommand(() => HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId("DnsOverHttps")));

            SaveChangesRequest = new SaveDataRequest();
            SaveCompleteRequest = new InteractionRequest();
        }

        public ICommand DnsChangeSettingsCommand { get; init; }
        public ICommand DnsSettingsButtonDetailCommand { get; init; }
        public DnsViewModel DnsViewModel { get; init; }
        public SaveDataRequest SaveChangesRequest { get; }
        public TimeSpan SettingsSavedRequestTimeout { get; }
        public InteractionRequest SaveCompleteRequest { get; }
        public bool IsDnsEditing
        {
            get => _isEditing;
            set
            {
                _isEditing = value;
                RaisePropertyChanged(nameof(IsDnsEditing));
            }
        }

        public bool IsDnsChecked
        {
            // Limited mode always reads as off, whatever value is stored.
            get => _isDnsChecked && !IsLimited;

            set
            {
                // In limited mode the toggle is never applied; the premium-feature tutorial is
                // shown instead, with ShowSettings passed along, and no change notification is
                // raised.
                if (IsLimited)
                {
                    var feature = HighlightedPremiumFeature.DnsOverHttps;
                    _viewLauncher.ShowTutorial(feature, _viewLauncher.ShowSettings);
                    return;
                }

                // While the VPN is not disconnected the change is dropped silently, leaving
                // _isDnsChecked and the settings untouched.
                if (!IsVpnDisconnected)
                {
                    return;
                }

                _isDnsChecked = value;

                // Turning on persists only when the last validation passed; with an unvalidated or
                // invalid address the flag changes in memory only, and a later save through
                // OnChangeSettings writes it. Turning off always persists.
                if (_isDnsChecked && DnsViewModel.IsValid)
                {
                    _settings.DnsServer.Enabled = _isDnsChecked;
                    SaveSettings();
                }
                
                if (!_isDnsChecked)
                {
                    _settings.DnsServer.Enabled = _isDnsChecked;
                    SaveSettings();
                }

                RaisePropertyChanged(nameof(IsDnsChecked));
                // IsDnsChangeAllowed is derived from IsDnsChecked, so both are re-raised together.
                RaisePropertyChanged(nameof(IsDnsChangeAllowed));
            }
        }

        public bool IsLimited => _licenseStateService.LicenseType.IsLimitedMode;
        public bool IsVpnDisconnected => _connectionInfo.State == ConnectionState.Disconnected;
        public bool IsDnsChangeAllowed => IsDnsChecked && !IsLimited && IsVpnDisconnected;
        /// <summary>
        /// The switch stays clickable in limited mode so the setter can route the click to the
        /// tutorial; otherwise it is enabled only while disconnected.
        /// </summary>
        public bool IsSwitchEnabled => IsLimited || IsVpnDisconnected;

        public override void Activate()
        {
            base.Activate();

            // Each Activate adds the handlers again, so it must be paired with a Deactivate or the
            // page receives every notification twice.
            _licenseStateService.LicenseInfoChanged += OnLicenseInfoChanged;
            _vpnConnectionEventsSubscription.OnConnectionStateChangedEvent += OnConnectionStateChanged;
        }

        public override void Deactivate()
        {
            _licenseStateService.LicenseInfoChanged -= OnLicenseInfoChanged;
            _vpnConnectionEventsSubscription.OnConnectionStateChangedEvent -= OnConnectionStateChanged;

            base.Deactivate();
        }

        /// <summary>
        /// Leaves directly when the stored address equals the text box; otherwise asks the user
        /// through SaveChangesRequest. The comparison is ordinal string equality, so a changed
        /// letter case or a trailing space counts as unsaved.
        /// </summary>
        protected override void NavigateBack()
        {
            if (_settings.DnsServer.Value == DnsViewModel.Dns)
            {
                base.NavigateBack();
            }
            else
            {
                // The reason depends on the last Validate result, which can predate the latest
                // typing because IsValid changes only when Validate runs.
                var confirmationReason = DnsViewModel.IsValid ? ConfirmationReason.LeaveDnsSettings : ConfirmationReason.LeaveDnsInvalidSettings;
                Tracer.TraceInformation($"Trying to navigate back with unsaved changes. Reason: {confirmationReason}");

                // The first callback only traces and keeps the page open; the second leaves
                // without writing anything, discarding the edited text.
                SaveChangesRequest.Raise(
                    new SaveChangesConfirmation(ConfirmationType.UnsavedChanges,
                        confirmationReason,
                        ConfirmationButtonReason.StayOrLeave),
                    () =>
                    {
                        Tracer.TraceInformation($"Change settings");
                    },
                    () =>
                    {
                        Tracer.TraceInformation($"Discard and exit");
                        base.NavigateBack();
                    },
                    null);
            }
        }

        /// <summary>
        /// Limited mode feeds every computed switch property, so all four are re-raised; the
        /// license arguments themselves are ignored.
        /// </summary>
        private void OnLicenseInfoChanged(BaseLicenseType obj, BaseLicenseType __)
        {
            RaisePropertyChanged(nameof(IsLimited));
            RaisePropertyChanged(nameof(IsSwitchEnabled));
            RaisePropertyChanged(nameof(IsDnsChangeAllowed));
            RaisePropertyChanged(nameof(IsDnsChecked));
        }

        /// <summary>
        /// Stores the new snapshot before raising, because the connection-derived getters read
        /// _connectionInfo.
        /// </summary>
        private void OnConnectionStateChanged(ConnectionState oldState, ConnectionInfo connectionInfo)
        {
            Tracer.TraceInformation(
                $"Connection state changed, reason - {connectionInfo.ActionReason}");

            _connectionInfo = connectionInfo;
            RaisePropertyChanged(nameof(IsVpnDisconnected));
            RaisePropertyChanged(nameof(IsSwitchEnabled));
            RaisePropertyChanged(nameof(IsDnsChangeAllowed));
        }

        /// <summary>
        /// Works as an edit/save toggle. In editing mode it validates and, if valid, writes both
        /// the switch state and the address and saves; an invalid address returns early and editing
        /// stays on. Afterwards, if the stored address equals the text, editing flips. For example,
        /// a valid typed address is saved, the two values then match, and IsDnsEditing becomes
        /// false; pressing again in read-only mode with matching values turns editing back on.
        /// </summary>
        private void OnChangeSettings()
        {
            if (IsDnsEditing)
            {
                DnsViewModel.Validate();
                if (!DnsViewModel.IsValid)
                {
                    return;
                }

                // IsDnsChecked is masked, so in limited mode this writes Enabled as false.
                _settings.DnsServer.Enabled = IsDnsChecked;
                _settings.DnsServer.Value = DnsViewModel.Dns;
                SaveSettings();
            }

            if (_settings.DnsServer.Value == DnsViewModel.Dns)
            {
                IsDnsEditing = !IsDnsEditing;
            }
        }

        /// <summary>
        /// Every save path ends here: the whole settings object is applied, the save-complete
        /// interaction is raised, and a statistics event records the current Enabled value, even
        /// when only the address changed.
        /// </summary>
        private void SaveSettings()
        {
            _settingsManager.Apply(_settings);
            SaveCompleteRequest.Raise(this);
            SendSettingSwitchedDnsStatistics(_settings.DnsServer.Enabled);
        }
        
        private void SendSettingSwitchedDnsStatistics(bool settingValue)
        {
            var uiEvent = _uiEventFactory.CreateTickSwitchedEvent(EventGroup.CustomDNS, $"{nameof(IsDnsChecked)}", settingValue, this);
            _uiEventSender.Send(uiEvent);
        }
    }

    /// <summary>
    /// Holds the editable address and its validation state. Validation runs only on explicit
    /// Validate calls, from OnChangeSettings and when the field loses keyboard focus, so IsValid
    /// reflects the text as of the last such call.
    /// </summary>
    public sealed class DnsViewModel : BaseViewModel, IKeyboardFocusEventsHandler
    {
        private readonly UserSettingsStorage _userSettingsStorage;
        private ValidationResult _dnsValidationResult;

        private readonly IValidatorBuilder<UrlValidationError> _urlValidator;
        /// <summary>
        /// Never null, because the setter turns null into an empty string.
        /// </summary>
        private string _dns = string.Empty;

        public DnsViewModel(string dns, UserSettingsStorage userSettingsStorage, ValidatorsFactory validatorsFactory)
        {
            // Null is rejected here even though the setter would turn it into an empty string.
            Dns = Guard.EnsureArgumentIsNotNull(dns, null, nameof(dns));
            _userSettingsStorage = Guard.EnsureArgumentIsNotNull(userSettingsStorage, null, nameof(userSettingsStorage));
            _urlValidator = Guard.EnsureArgumentIsNotNull(validatorsFactory, null, nameof(validatorsFactory)).Presets.HttpsOnlyUrl;
        }

        public string Dns
        {
            get => _dns;
            set
            {
                _dns = value ?? string.Empty;
                RaisePropertyChanged(nameof(Dns));
            }
        }

        /// <summary>
        /// Полноценная валидация адреса.
        /// </summary>
        public ValidationResult DnsValidationResult
        {
            get => _dnsValidationResult;
            private set
            {
                _dnsValidationResult = value;
                RaisePropertyChanged(nameof(DnsValidationResult));
            }
        }

        /// <summary>
        /// True only for Valid; None and Malformed both count as not valid.
        /// </summary>
        public bool IsValid => DnsValidationResult == ValidationResult.Valid;
        /// <summary>
        /// None (not yet validated) and Empty are not shown as an error.
        /// </summary>
        public bool IsValidOrEmpty => IsValid || DnsValidationResult == ValidationResult.None || DnsValidationResult == ValidationResult.Empty;

        /// <summary>
        /// Maps the validator result to Valid only for Ok and to Malformed for every other error,
        /// then downgrades a valid address to Malformed when it equals the value stored under
        /// DetectInvalidDnsOverHttps in user settings. That stored value is read before validating
        /// and compared by ordinal string equality.
        /// </summary>
        public void Validate()
        {
            var detectInvalidDnsOverHttpsAddress = _userSettingsStorage.DetectInvalidDnsOverHttps;

            DnsValidationResult = _urlValidator.Validate(Dns) switch
            {
                UrlValidationError.Ok => ValidationResult.Valid,
                _ => ValidationResult.Malformed
            };

            // Если адрес совпадает с адресом, признанным недействительным, то показываем ошибку
            if (DnsValidationResult == ValidationResult.Valid && detectInvalidDnsOverHttpsAddress == Dns)
            {
                DnsValidationResult = ValidationResult.Malformed;
            }

            // DnsValidationResult raises its own notification on each assignment; IsValid is
            // derived from it, so it is raised separately at the end.
            RaisePropertyChanged(nameof(IsValid));
        }

        public void OnLostKeyboardFocus()
        {
            // Focus leaving the field is what updates IsValid for typed text before the switch or
            // save command reads it.
            Validate();
        }

        public void OnGotKeyboardFocus()
        {
            // DNS over HTTPS does not need hint
        }
    }
}
