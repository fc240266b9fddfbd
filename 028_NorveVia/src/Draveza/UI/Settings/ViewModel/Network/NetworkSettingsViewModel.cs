/*
 * Backs the network settings page. Most of its bool and enum properties read and write fields of a
 * traffic monitor settings model through name bindings. The DNS-over-HTTPS toggle and the
 * safe-money flag go to their own settings controllers instead. The constructor opens one
 * commitable transaction each on the traffic monitor, application and exclusions sources, plus one
 * on DNS settings when that feature exists. Commit commits those transactions and then applies
 * every source together through ISettingsApplier, with Discard as the cancel path. Activate and
 * Deactivate attach and detach the change handlers that keep the page refreshed, so they must come
 * in pairs.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Services.Network;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Dns;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Core.Shared.Statistics;
using ApplicationSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using ExclusionsSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using TrafficMonitorSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings;
using Dns = NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Dns;

namespace NorveVia.Kis.UI.Settings.ViewModel.Network
{
    [UiEventStatistics(StatisticsFeature = UiStatisticsFeature.Settings_Network)]
    public abstract class NetworkSettingsViewModel
        : LockedPolicyBindableViewModel<TrafficMonitorSettings.Settings>
        , IDefferedChangesViewModel
        , ICommitableViewModel
        , IActivationAware
    {
        /// <summary>
        /// Builds the proxy dialog request from a completion callback and the application-settings
        /// transaction that the dialog edits; ShowProxySettings is its only caller.
        /// </summary>
        private readonly Func<Action, ICommitableConfigurableValue<ApplicationSettings.Settings>, ProxyServerSettingsRequest> _proxyServerSettingsRequestFactory;
        private readonly ISettingsApplier _settingsApplier;

        /// <summary>
        /// Set only when the DNS-over-HTTPS feature is available, and null otherwise; every use
        /// below checks for null first.
        /// </summary>
        private readonly DnsInterceptorSettingsController? _dnsSettingsController;
        /// <summary>
        /// Set only when the SafeMoney feature is available; DecodingMode changes turn this
        /// controller's Enabled flag on or off.
        /// </summary>
        private readonly NorveVia.UI.Platform.SafeMoney.Settings.SafeBankingSettings? _safeMoneySettingsController;
        /// <summary>
        /// The three monitors are the settings sources. They are passed to the aggregate builder in
        /// Commit, and their HasChanges and SaveInProgress values feed the page state.
        /// </summary>
        private readonly ICompatibilityLayerSettings<TrafficMonitorSettings.Settings> _tmSettingsMonitor;
        private readonly ICompatibilityLayerSettings<ApplicationSettings.Settings> _appSettingsMonitor;
        private readonly ICompatibilityLayerSettings<ExclusionsSettings.Settings> _exclusionsSettingsMonitor;

        /// <summary>
        /// Transactions begun on the monitors in the constructor. Page edits are staged here until
        /// Commit commits them, and Discard throws the staged edits away.
        /// </summary>
        private readonly ICommitableConfigurableValue<TrafficMonitorSettings.Settings> _tmSettings;
        private readonly ICommitableConfigurableValue<ApplicationSettings.Settings> _appSettings;
        /// <summary>
        /// Non-null exactly when _dnsSettingsController is non-null, because both are assigned in
        /// the same IsDnsOverHttpsAvailable branch.
        /// </summary>
        private readonly ICommitableConfigurableValue<Dns.Settings>? _dnsSettings;
        private readonly ICommitableConfigurableValue<ExclusionsSettings.Settings> _exclusionsSettings;

        /// <summary>
        /// Kept as the concrete DelegateCommand so that ControlAllPorts and TmSettings_ValueChanged
        /// can call RaiseCanExecuteChanged on it.
        /// </summary>
        private readonly DelegateCommand _showMonitoredPortsCommand;

        /// <summary>
        /// The view handles these requests. Setters raise them and finish their work only through
        /// the callback placed inside the confirmation.
        /// </summary>
        public ConfirmationRequest<EnableScriptInjectionConfirmation> ConfirmEnableScriptInjectionRequest { get; }  = new ();
        public ConfirmationRequest<TurnOffSslInteractionConfirmation> ConfirmTurnOffSslInteractionRequest { get; } = new ();
        public ConfirmationRequest<ProxyServerSettingsRequest> ProxyServerSettingsRequest { get; } = new ();

        protected NetworkSettingsViewModel(
            ProductType productType,
            INetworkSettingsViewLauncher viewLauncher,
            IScanViewLauncher scanViewLauncher,
            IPlatformSettingsManager settingsManager,
            ProductUrlProvider urlProvider,
            ISettingsApplier settingsApplier,
            LicenseWarningViewModelFactory licenseWarningViewModelFactory,
            IProductFeaturesProvider featuresProvider,
            Func<Action, ICommitableConfigurableValue<ApplicationSettings.Settings>, ProxyServerSettingsRequest> proxyServerSettingsRequestFactory)
        {
            // These dependencies are only checked here and never stored in fields. The lambdas
            // below still capture viewLauncher, scanViewLauncher and urlProvider.
            Guard.ArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(scanViewLauncher, null, nameof(scanViewLauncher));
            Guard.ArgumentIsNotNull(urlProvider, null, nameof(urlProvider));
            Guard.ArgumentIsNotNull(settingsManager, null, nameof(settingsManager));
            Guard.ArgumentIsNotNull(licenseWarningViewModelFactory, null, nameof(licenseWarningViewModelFactory));
            Guard.ArgumentIsNotNull(featuresProvider, null, nameof(featuresProvider));

            _proxyServerSettingsRequestFactory = Guard.EnsureArgumentIsNotNull(proxyServerSettingsRequestFactory, null, nameof(proxyServerSettingsRequestFactory));
            _settingsApplier = Guard.EnsureArgumentIsNotNull(settingsApplier, null, nameof(settingsApplier));

            // Availability flags are computed once and never change. IsTrafficProcessingAvailable
            // is true if either the script injector or DNS-over-HTTPS is available.
            IsTcpInterceptorAvailable = featuresProvider.IsFeatureAvailable(FeatureId.TcpInterceptor);
            ProductType = productType;
            IsSafeMoneyAvailable = featuresProvider.IsFeatureAvailable(FeatureId.SafeMoney);
            IsMeteredConnectionLimitAvailable = productType.IsMeteredConnectionLimitAvailable();
            IsScriptInjectorAvailable = productType.IsScriptInjectorAvailable();
            IsDnsOverHttpsAvailable = productType.IsDnsOverHttpsAvailable();
            IsTrafficProcessingAvailable = IsScriptInjectorAvailable || IsDnsOverHttpsAvailable;
            IsMozillaTrafficCheckAvailable = !productType.IsKes();

            if (IsSafeMoneyAvailable)
            {
                _safeMoneySettingsController = settingsManager.SafeMoneySettings;
                // IsBulkApply is turned on for both optional controllers. Commit later adds these
                // same controllers to one aggregate builder.
                _safeMoneySettingsController.IsBulkApply = true;
            }

            if (IsDnsOverHttpsAvailable)
            {
                _dnsSettingsController = settingsManager.DnsInterceptorSettings;
                _dnsSettingsController.IsBulkApply = true;

                // The DNS transaction is begun only inside this branch.
                // ShowDnsOverHttpsServersCommand relies on that when it uses _dnsSettings?.
                _dnsSettings = _dnsSettingsController.BeginCommitableTransaction();
            }

            _exclusionsSettingsMonitor = settingsManager.ExclusionsSettings;
            _exclusionsSettings = _exclusionsSettingsMonitor.BeginCommitableTransaction();

            _appSettingsMonitor = settingsManager.ApplicationSettings;
            _appSettings = _appSettingsMonitor.BeginCommitableTransaction();

            _tmSettingsMonitor = settingsManager.TrafficMonitorSettings;
            // Every Bind selector below reads from the traffic monitor model. Its transaction must
            // therefore exist before the Model override is first read.
            _tmSettings = _tmSettingsMonitor.BeginCommitableTransaction();
            
            // Each call pairs a property name with a path into the traffic monitor settings.
            // GetValue and SetValue in the properties use that name, and writes reach _tmSettings
            // through ChangeModel.
            Bind(nameof(LimitTrafficOnMeteredConnections), s => s.TrafficDecoding.LimitTraffic.Value);
            Bind(nameof(EnableScriptInjection), s => s.TrafficDecoding.EmbededScript.Value);
            Bind(nameof(ControlAllPorts), s => s.PortsMonitoring.AllPorts.Value);
            Bind(nameof(ControlAllPortsForKnownApplications), s => s.PortsMonitoring.IncludesSettings.UseTrafmonIncludes.Value);
            Bind(nameof(ControlAllPortsForSelectedApplications), s => s.PortsMonitoring.IncludesSettings.Enabled.Value);
            Bind(nameof(DecodingMode), s => s.TrafficDecoding.DecodingMode.Value);
            Bind(nameof(DecodingErrorAction), s => s.TrafficDecoding.DecodingErrorAction.Value);
            Bind(nameof(InvalidCertificateAction), s => s.TrafficDecoding.InvalidCertificateAction.Value);
            Bind(nameof(BreakSSLv2Connections), s => s.TrafficDecoding.BreakSSLv2Connections.Value);
            Bind(nameof(BreakSSLv3Connections), s => s.TrafficDecoding.BreakSSLv3Connections.Value);
            Bind(nameof(BreakTLSv1Connections), s => s.TrafficDecoding.BreakTLSv1Connections.Value);
            Bind(nameof(DecodeSslWithEvCertificate), s => s.TrafficDecoding.DecodeSslWithEvCertificate.Value);
            Bind(nameof(MozillaTrafficCheck), s => s.TrafficDecoding.CheckMozillaProduct.Value);
            Bind(nameof(MozillaCertificateStorage), s => s.TrafficDecoding.CertificateStorage.Value);
                      
            _showMonitoredPortsCommand = new DelegateCommand(
                () =>
                    {
                        // The dialog gets a new transaction begun on _tmSettings, not _tmSettings
                        // itself. The command then clears ControlAllPorts, and that setter
                        // refreshes this command's CanExecute.
                        viewLauncher.ShowNetworkMonitoredPorts(_tmSettings.BeginCommitableTransaction());
                        ControlAllPorts = false;
                    },
                () => !ControlAllPorts && !_tmSettings.Value.PortsMonitoring.Ports.Mandatory);
            // Enabled only while CanControlAllPortsForSelectedApplications is true, which means
            // the includes Enabled flag is not Mandatory.
            ShowMonitoredApplicationsCommand = new ObservableCommand(
                () => viewLauncher.ShowNetworkMonitoredApplications(_tmSettings.BeginCommitableTransaction()),
                () => CanControlAllPortsForSelectedApplications);
            ShowDomainExcludesCommand = new DelegateCommand(
                () => viewLauncher.ShowNetworkDomainExcludes(_tmSettings.BeginCommitableTransaction()));
            ShowCustomRootCaCommand = new DelegateCommand(
                () => viewLauncher.ShowCustomRootCaExcludes(_tmSettings.BeginCommitableTransaction()));
            // The exclusions dialog edits a transaction begun on _exclusionsSettings. Availability
            // follows CanGoToExclusionsApps.
            ShowApplicationExcludesCommand = new DelegateCommand(
                () => scanViewLauncher.ShowTrustedApplicationsSettings(_exclusionsSettings.BeginCommitableTransaction()),
                () => CanGoToExclusionsApps);
            ShowProxySettingsCommand = new DelegateCommand(ShowProxySettings);
            // _dnsSettings is null whenever IsDnsOverHttpsAvailable is false. The CanExecute check
            // keeps the launcher from receiving that null through the command.
            ShowDnsOverHttpsServersCommand = new DelegateCommand(
                () => viewLauncher.ShowDnsOverHttpsServersList(_dnsSettings?.BeginCommitableTransaction()),
                () => IsDnsOverHttpsAvailable);

            ShowSpecialWebsitesCommand = new DelegateCommand(viewLauncher.ShowNetworkSpecialWebsitesList);
            ShowIncompatibleWebsitesCommand = new DelegateCommand(viewLauncher.ShowMitmWebsiteIncompatibleList);

            OpenMozillaIssueHelpCommand = new NavigateExternalCommand(
                () => WebBrowserLauncher.OpenInDefaultBrowserAsync(urlProvider.MozillaCertificatesLearnMoreLink()));

            // The decoding error list is filtered per product by IsActionAvailable. The invalid
            // certificate list shows every member of its enum.
            DecodingErrorActions = new (EnumOperations.GetMembers<DecodingErrorAction>().Where(IsActionAvailable));

            InvalidCertificateActions = new (EnumOperations.GetMembers<InvalidCertificateAction>());

            LicenseWarningViewModel = licenseWarningViewModelFactory.Create(FeatureId.TrafficMonitor_MeteredConnection);
        }

        /// <summary>
        /// False when the policy has made the includes Enabled flag Mandatory. This locks the
        /// selected-applications option and its command.
        /// </summary>
        public bool CanControlAllPortsForSelectedApplications =>
            !_tmSettings.Value.PortsMonitoring.IncludesSettings.Enabled.Mandatory;

        /// <summary>
        /// True for any non-IsKes product. For IsKes it is true unless AllowUseLocalTrustedApps is
        /// Mandatory. When it is Mandatory, the result equals that flag's Value: a mandatory true
        /// still allows the exclusions page, and a mandatory false blocks it.
        /// </summary>
        public bool CanGoToExclusionsApps =>
            !(ProductType.IsKes() &&
            _exclusionsSettings.Value.ScanExclusionsAndTrustedZone.AllowUseLocalTrustedApps.Mandatory) ||
            _exclusionsSettings.Value.ScanExclusionsAndTrustedZone.AllowUseLocalTrustedApps.Value;

        public bool HasMonitoredApplications => MonitoredApplicationsCount > 0;

        /// <summary>
        /// Counts only the enabled include entries. For example, three entries with two enabled
        /// give 2, which makes HasMonitoredApplications true.
        /// </summary>
        public int MonitoredApplicationsCount =>
            _tmSettings.Value.PortsMonitoring.IncludesSettings.Includes.Value.Count(s => s.Enabled);

        public LicenseWarningViewModelBase LicenseWarningViewModel { get; }

        public ICommand ShowMonitoredApplicationsCommand { get; }

        public ICommand ShowMonitoredPortsCommand => _showMonitoredPortsCommand;

        public ICommand ShowDomainExcludesCommand { get; }

        public ICommand ShowCustomRootCaCommand { get; }

        public ICommand ShowApplicationExcludesCommand { get; }

        public ICommand ShowProxySettingsCommand { get; }

        public ICommand ShowDnsOverHttpsServersCommand { get; }

        public ICommand ShowSpecialWebsitesCommand { get; }

        public ICommand ShowIncompatibleWebsitesCommand { get; }

        public ICommand OpenMozillaIssueHelpCommand { get; }

        public ProductType ProductType { get; }

        
        public ObservableCollection<DecodingErrorAction> DecodingErrorActions { get; }

        public ObservableCollection<InvalidCertificateAction> InvalidCertificateActions { get; }

        /// <summary>
        /// Virtual so derived view models can override availability. The base value comes from the
        /// features provider in the constructor.
        /// </summary>
        public virtual bool IsTcpInterceptorAvailable { get; }

        public virtual bool IsTrafficProcessingAvailable { get; }

        /// <summary>
        /// The base class returns false. A derived class that returns true hides connection-break
        /// options even for IsKes products.
        /// </summary>
        public virtual bool IsKesStandalone => false;

        public virtual bool IsInvalidCertificateActionAvailable => false;

        /// <summary>
        /// True only for an IsKes product that is not standalone. IsKes with IsKesStandalone true
        /// gives false, and any other product gives false.
        /// </summary>
        public bool IsConnectionBreakAvailable => !IsKesStandalone && ProductType.IsKes();

        public bool IsSafeMoneyAvailable { get; }

        public bool IsMeteredConnectionLimitAvailable { get; }

        public bool IsScriptInjectorAvailable { get; }

        public bool IsDnsOverHttpsAvailable { get; }

        public bool IsMozillaTrafficCheckAvailable { get; }

        public bool LimitTrafficOnMeteredConnections
        {
            get => GetValue<bool>(nameof(LimitTrafficOnMeteredConnections));
            set => SetValue(nameof(LimitTrafficOnMeteredConnections), value);
        }

        public bool EnableScriptInjection
        {
            get => GetValue<bool>(nameof(EnableScriptInjection));
            set
            {
                // Turning injection on is written at once. Turning it off waits for the
                // confirmation.
                if (value)
                {
                    SetValue(nameof(EnableScriptInjection), value);
                }
                else
                {
                    // The false value is written only when the confirmation runs this callback.
                    // Until then the model keeps true, and no change notification is raised.
                    var confirmation = new EnableScriptInjectionConfirmation(ProductType, () => SetValue(nameof(EnableScriptInjection), value));
                    ConfirmEnableScriptInjectionRequest.Raise(confirmation);
                }
            }
        }

        public bool ControlAllPorts
        {
            get => GetValue<bool>(nameof(ControlAllPorts));
            // The callback refreshes _showMonitoredPortsCommand, because its CanExecute depends on
            // this value.
            set => SetValue(nameof(ControlAllPorts), value, _showMonitoredPortsCommand.RaiseCanExecuteChanged);
        }

        public bool ControlAllPortsForKnownApplications
        {
            get => GetValue<bool>(nameof(ControlAllPortsForKnownApplications));
            set => SetValue(nameof(ControlAllPortsForKnownApplications), value);
        }

        public bool ControlAllPortsForSelectedApplications
        {
            get => GetValue<bool>(nameof(ControlAllPortsForSelectedApplications));
            set => SetValue(nameof(ControlAllPortsForSelectedApplications), value);
        }

        public DecodingMode DecodingMode
        {
            get => GetValue<DecodingMode>(nameof(DecodingMode));
            set
            {
                // Choosing Never goes through a confirmation. If it runs, the callback first
                // switches SafeMoney off and then writes the mode. Any other mode switches
                // SafeMoney back on and is written at once.
                if (value == DecodingMode.Never)
                {
                    var confirmation = new TurnOffSslInteractionConfirmation(ProductType, () =>
                    {
                        DisableSafeMoney();
                        SetValue(nameof(DecodingMode), value);
                    });

                    ConfirmTurnOffSslInteractionRequest.Raise(confirmation);
                }
                else
                {
                    // EnableSafeMoney is called for every mode other than Never, even when the
                    // previous mode was not Never. It changes nothing when SafeMoney is already
                    // enabled or the controller is absent.
                    EnableSafeMoney();
                    SetValue(nameof(DecodingMode), value);
                }
            }
        }

        public DecodingErrorAction DecodingErrorAction
        {
            get => GetValue<DecodingErrorAction>(nameof(DecodingErrorAction));
            set => SetValue(nameof(DecodingErrorAction), value);
        }

        public InvalidCertificateAction InvalidCertificateAction
        {
            get => GetValue<InvalidCertificateAction>(nameof(InvalidCertificateAction));
            set => SetValue(nameof(InvalidCertificateAction), value);
        }

        public bool BreakSSLv2Connections
        {
            get => GetValue<bool>(nameof(BreakSSLv2Connections));
            set => SetValue(nameof(BreakSSLv2Connections), value);
        }

        public bool BreakSSLv3Connections
        {
            get => GetValue<bool>(nameof(BreakSSLv3Connections));
            set => SetValue(nameof(BreakSSLv3Connections), value);
        }

        public bool BreakTLSv1Connections
        {
            get => GetValue<bool>(nameof(BreakTLSv1Connections));
            set
            {
                // Turning TLSv1 blocking on also turns on SSLv3 blocking. Turning it off leaves
                // the SSLv3 setting as it was.
                SetValue(nameof(BreakTLSv1Connections), value);

                if (value)
                {
                    SetValue(nameof(BreakSSLv3Connections), value);
                }
            }
        }

        public bool DecodeSslWithEvCertificate
        {
            get => GetValue<bool>(nameof(DecodeSslWithEvCertificate));
            set => SetValue(nameof(DecodeSslWithEvCertificate), value);
        }

        public bool MozillaTrafficCheck
        {
            get => GetValue<bool>(nameof(MozillaTrafficCheck));
            set => SetValue(nameof(MozillaTrafficCheck), value);
        }

        public StorageMode MozillaCertificateStorage
        {
            get => GetValue<StorageMode>(nameof(MozillaCertificateStorage));
            set => SetValue(nameof(MozillaCertificateStorage), value);
        }

        /// <summary>
        /// This property is not bound to the traffic monitor model. It reads and writes the DNS
        /// controller directly and reads false when that controller is absent.
        /// </summary>
        public bool EnableDnsOverHttps
        {
            get => _dnsSettingsController?.GetSettings().DohEnable ?? false;
            set
            {
                // With no DNS controller nothing is written, but the change notification is still
                // raised. The view then re-reads false.
                _dnsSettingsController?.Apply(settings => settings.DohEnable = value);
                RaisePropertyChanged(nameof(EnableDnsOverHttps));
            }
        }

        /// <summary>
        /// True if any transaction, monitor or optional controller reports changes. Absent optional
        /// pieces count as unchanged.
        /// </summary>
        public bool HasUncommitedChanges
        {
            get
            {
                return _tmSettings.HasChanges ||
                       _tmSettingsMonitor.HasChanges ||
                       _exclusionsSettings.HasChanges ||
                       _exclusionsSettingsMonitor.HasChanges ||
                       _appSettings.HasChanges ||
                       _appSettingsMonitor.HasChanges ||
                       (_safeMoneySettingsController?.HasChanges ?? false) ||
                       (_dnsSettingsController?.HasChanges ?? false) ||
                       (_dnsSettings != null && _dnsSettings.HasChanges);
            }
        }

        /// <summary>
        /// Only the monitors and controllers are checked here. The transactions are not asked.
        /// </summary>
        public bool SaveInProgress
        {
            get
            {                
                return _tmSettingsMonitor.SaveInProgress ||
                       _exclusionsSettingsMonitor.SaveInProgress ||
                       _appSettingsMonitor.SaveInProgress ||
                       (_safeMoneySettingsController?.SaveInProgress ?? false) ||
                       (_dnsSettingsController?.SaveInProgress ?? false);

            }
        }

        /// <summary>
        /// The order matters. Staged transaction edits are committed first so that the monitors
        /// hold them before the aggregate applies those monitors.
        /// </summary>
        public void Commit()
        {
            Tracer.TraceInformation("Apply network settings changes");

            _tmSettings.Commit();
            _exclusionsSettings.Commit();
            _appSettings.Commit();

            var aggregateBuilder = _settingsApplier.MakeAggregateBuilder()
                .AddSettings(_tmSettingsMonitor)
                .AddSettings(_exclusionsSettingsMonitor)
                .AddSettings(_appSettingsMonitor);

            // _dnsSettings is committed inside this branch because it exists only together with
            // the DNS controller.
            if (_dnsSettingsController != null)
            {
                _dnsSettings?.Commit();
                aggregateBuilder.AddSettings(_dnsSettingsController);
            }

            if (_safeMoneySettingsController != null)
            {
                aggregateBuilder.AddSettings(_safeMoneySettingsController);
            }

            // If the aggregate reports that the settings were cancelled, Discard runs and reverts
            // everything this view model holds. Properties are refreshed after the apply either
            // way.
            aggregateBuilder.OnSettingsCancelled(Discard)
                            .Build()
                            .ApplySettings();

            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Each piece is reverted only when it reports changes. The null-tolerant helpers let the
        /// optional _dnsSettings pass through unchecked.
        /// </summary>
        public void Discard()
        {
            Tracer.TraceInformation("Revert network settings changes");

            RevertIfHasChanges(_tmSettings);
            RevertIfHasChanges(_tmSettingsMonitor);
            RevertIfHasChanges(_exclusionsSettings);
            RevertIfHasChanges(_exclusionsSettingsMonitor);
            RevertIfHasChanges(_appSettings);
            RevertIfHasChanges(_appSettingsMonitor);
            RevertIfHasChanges(_dnsSettings);

            if (_dnsSettingsController?.HasChanges ?? false)
            {
                _dnsSettingsController?.RevertChanges();
            }

            if (_safeMoneySettingsController?.HasChanges ?? false)
            {
                _safeMoneySettingsController?.RevertChanges();
            }

            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Subscribes HasChangesChanged and Configured to refresh HasUncommitedChanges, and
        /// ValueChanged to refresh every property. Calling this twice without Deactivate attaches
        /// each handler twice.
        /// </summary>
        void IActivationAware.Activate()
        {
            if (_safeMoneySettingsController != null)
            {
                _safeMoneySettingsController.HasChangesChanged += SettingsController_HasChangesChanged;
            }

            if (_dnsSettingsController != null)
            {
                _dnsSettingsController.Changed += DnsSettingsController_Changed;
                _dnsSettingsController.HasChangesChanged += SettingsController_HasChangesChanged;
            }

            if (_dnsSettings != null)
            {
                _dnsSettings.ValueChanged += DnsSettings_ValueChanged;
                _dnsSettings.Configured += Settings_Configured;
            }

            if (_exclusionsSettingsMonitor != null)
            {
                _exclusionsSettingsMonitor.HasChangesChanged += SettingsController_HasChangesChanged;
            }

            if (_exclusionsSettings != null)
            {
                _exclusionsSettings.ValueChanged += ExclusionsSettings_ValueChanged;
                _exclusionsSettings.Configured += Settings_Configured;
            }

            if (_appSettingsMonitor != null)
            {
                _appSettingsMonitor.HasChangesChanged += SettingsController_HasChangesChanged;
            }

            if (_appSettings != null)
            {
                _appSettings.ValueChanged += AppSettings_ValueChanged;
                _appSettings.Configured += Settings_Configured;
            }

            if (_tmSettingsMonitor != null)
            {
                _tmSettingsMonitor.HasChangesChanged += SettingsController_HasChangesChanged;
            }

            if (_tmSettings != null)
            {
                _tmSettings.ValueChanged += TmSettings_ValueChanged;
                _tmSettings.Configured += Settings_Configured;
            }
        }

        /// <summary>
        /// Removes exactly the handlers Activate added. A subscription added to only one of the two
        /// methods would outlive deactivation or stack on reactivation.
        /// </summary>
        void IActivationAware.Deactivate()
        {
            if (_safeMoneySettingsController != null)
            {
                _safeMoneySettingsController.HasChangesChanged -= SettingsController_HasChangesChanged;
            }

            if (_dnsSettingsController != null)
            {
                _dnsSettingsController.Changed -= DnsSettingsController_Changed;
                _dnsSettingsController.HasChangesChanged -= SettingsController_HasChangesChanged;
            }

            if (_dnsSettings != null)
            {
                _dnsSettings.ValueChanged -= DnsSettings_ValueChanged;
                _dnsSettings.Configured -= Settings_Configured;
            }

            if (_exclusionsSettingsMonitor != null)
            {
                _exclusionsSettingsMonitor.HasChangesChanged -= SettingsController_HasChangesChanged;
            }

            if (_exclusionsSettings != null)
            {
                _exclusionsSettings.ValueChanged -= ExclusionsSettings_ValueChanged;
                _exclusionsSettings.Configured -= Settings_Configured;
            }

            if (_appSettingsMonitor != null)
            {
                _appSettingsMonitor.HasChangesChanged -= SettingsController_HasChangesChanged;
            }

            if (_appSettings != null)
            {
                _appSettings.ValueChanged -= AppSettings_ValueChanged;
                _appSettings.Configured -= Settings_Configured;
            }

            if (_tmSettingsMonitor != null)
            {
                _tmSettingsMonitor.HasChangesChanged -= SettingsController_HasChangesChanged;
            }

            if (_tmSettings != null)
            {
                _tmSettings.ValueChanged -= TmSettings_ValueChanged;
                _tmSettings.Configured -= Settings_Configured;
            }
        }

        /// <summary>
        /// The base class reads bound properties from the current value of the traffic monitor
        /// transaction.
        /// </summary>
        protected override TrafficMonitorSettings.Settings Model
        {
            get { return _tmSettings.Value; }
        }

        /// <summary>
        /// Routes every bound property write into the traffic monitor transaction, so Commit or
        /// Discard decides whether it is kept.
        /// </summary>
        protected override void ChangeModel(Action<TrafficMonitorSettings.Settings> change)
        {
            _tmSettings.Configure(change);
        }

        /// <summary>
        /// The dialog edits a transaction nested on _appSettings. The completion callback commits
        /// it only when it holds changes, so an untouched dialog leaves _appSettings unchanged.
        /// </summary>
        private void ShowProxySettings()
        {
            var appSettingsNewTransaction = _appSettings.BeginCommitableTransaction();
            var request = _proxyServerSettingsRequestFactory(() =>
            {
                if (appSettingsNewTransaction.HasChanges)
                {
                    appSettingsNewTransaction.Commit();
                }
            }, appSettingsNewTransaction);

            ProxyServerSettingsRequest.Raise(request);
        }

        /// <summary>
        /// Writes only when a controller exists and is currently enabled, so a redundant false is
        /// never set.
        /// </summary>
        private void DisableSafeMoney()
        {
            if (_safeMoneySettingsController?.Enabled ?? false)
            {
                _safeMoneySettingsController.Enabled = false;
            }
        }

        private void EnableSafeMoney()
        {
            // Comparing the nullable result with false skips both an absent controller (null) and
            // an already enabled one (true).
            if (_safeMoneySettingsController?.Enabled == false)
            {
                _safeMoneySettingsController.Enabled = true;
            }
        }

        /// <summary>
        /// KES (DaldarioEndpointSecurity) hides Whitelist and BlockAll. Other products hide only the enum's default member.
        /// </summary>
        private bool IsActionAvailable(DecodingErrorAction mode)
            => ProductType == ProductType.DaldarioEndpointSecurity ? mode.NotIn(DecodingErrorAction.Whitelist, DecodingErrorAction.BlockAll) : mode.NotIn(default(DecodingErrorAction));

        /// <summary>
        /// Handles the transactions: staged changes are discarded, and a null argument or one with
        /// no changes is ignored.
        /// </summary>
        private void RevertIfHasChanges<T>(ICommitableConfigurableValue<T>? setting)
        {
            if (setting?.HasChanges == true)
            {
                setting.Discard();
            }
        }

        /// <summary>
        /// Handles the monitors, which revert through RevertChanges rather than Discard. A null
        /// argument or one without changes is ignored.
        /// </summary>
        private void RevertIfHasChanges<T>(ICompatibilityLayerSettings<T>? setting)
        {
            if (setting?.HasChanges == true)
            {
                setting.RevertChanges();
            }
        }

        #region Event handlers

        /// <summary>
        /// Fired by monitors and controllers whenever their change state flips, so the page's dirty
        /// flag is re-read.
        /// </summary>
        private void SettingsController_HasChangesChanged(object? sender, EventArgs _)
        {
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        /// <summary>
        /// Fired when a transaction is configured, which can change HasUncommitedChanges.
        /// </summary>
        private void Settings_Configured()
        {
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        /// <summary>
        /// A new settings value can affect any derived property, so every binding is refreshed.
        /// </summary>
        private void DnsSettings_ValueChanged(Dns.Settings _, Dns.Settings __)
        {
            RaiseAllPropertiesChanged();
        }

        private void ExclusionsSettings_ValueChanged(ExclusionsSettings.Settings _, ExclusionsSettings.Settings __)
        {
            RaiseAllPropertiesChanged();
        }

        private void AppSettings_ValueChanged(ApplicationSettings.Settings _, ApplicationSettings.Settings __)
        {
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Ports Mandatory and ControlAllPorts come from this model, so the ports command's
        /// CanExecute is refreshed along with the properties.
        /// </summary>
        private void TmSettings_ValueChanged(TrafficMonitorSettings.Settings _, TrafficMonitorSettings.Settings __)
        {
            RaiseAllPropertiesChanged();
            _showMonitoredPortsCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Only EnableDnsOverHttps reads the DNS controller directly, so only that property is
        /// refreshed.
        /// </summary>
        private void DnsSettingsController_Changed(object? sender, EventArgs _)
        {
            RaisePropertyChanged(nameof(EnableDnsOverHttps));
        }

        #endregion
    }
}
