/*
 * Exposes each settings area of the product as a property that builds a fresh settings object on
 * every read and passes it through Init. The objects use one of three backends, judged by what
 * they receive. Task-configuration settings get the second-version task manager, its
 * configuration-event subscription and the modifier holder. Service settings get the service
 * manager and its settings-event subscription. Profile settings get the first task manager and
 * product events for named profiles. Dependencies are resolved with .Value only when a property is
 * read. Some properties read other properties to build nested settings, and a nested provider
 * picks the compromised-accounts variant.
 */
using System;
using NorveVia.Kis.UI.Services.AntiBanner;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.Settings.TrustedApplications;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.Platform.NativeInterop.HipsFacade;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.Agreements;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using NorveVia.UI.Platform.Services.Settings.TaskStructure;
using NorveVia.UI.Platform.Services.Settings.ThreatsDisinfector;
using ITaskManager2 = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;
using VirtualKeyboardSettings = NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.Settings;
using ProxySettings = NorveVia.UI.Platform.Services.Settings.ProxySettings;

namespace NorveVia.Kis.UI.Services;

/// <summary>
/// Implements ISettingsManager and IPlatformSettingsManager over one set of base dependencies.
/// Every public settings property here is computed and nothing is cached, so two reads of the same
/// property return two distinct objects.
/// </summary>
public sealed class SettingsManager : SettingsManagerBase, ISettingsManager, IPlatformSettingsManager
{
    /// <summary>
    /// Read only by AntiBannerSettings; SecureDataInputSettings uses the inherited IdentityProvider
    /// instead.
    /// </summary>
    private readonly Lazy<IIdentityProvider> _identityProvider;
    /// <summary>
    /// Kept as the factory rather than an instance and handed unchanged to WiFiProtectionSettings,
    /// so this class never invokes it itself.
    /// </summary>
    private readonly Func<ITaskSettingsConfiguration> _taskSettingsConfiguration;
    /// <summary>
    /// Created once per manager; on each read it decides whether compromised-accounts settings come
    /// in promo or full form.
    /// </summary>
    private readonly CompromisedAccountsSettingsProvider _compromisedAccountsSettingsFactory;
    /// <summary>
    /// Only AntiBannerSettings reads its Value, and it does so on every read of that property.
    /// </summary>
    private readonly Lazy<ISubscriptionsProvider> _subscriptionProvider;
    /// <summary>
    /// Resolved only when SystemWatcherSettings is read.
    /// </summary>
    private readonly Lazy<ISettingsApplier> _settingsApplier;

    /// <summary>
    /// Most arguments are Func factories or Lazy wrappers passed straight to the base. This class
    /// keeps only the features provider, task-settings configuration, subscription provider and
    /// settings applier. The identity provider and settings-saved notifier feed both this class and
    /// the base.
    /// </summary>
    public SettingsManager(
        SettingsManagerStatisticsService statistics,
        Func<IApplicationControlSettings> applicationControlSettings,
        IIdentityProvider identityProvider,
        Func<ITaskManager> taskManager,
        Func<ITaskManager2> taskManager2,
        Func<ITaskConfigurationEventsSubscription> taskConfigurationEventsSubscription,
        Func<TaskModifiersHolder> taskModifiersHolder,
        Func<IPragueStructureConverter> pragueStructureConverter,
        Func<IProfileProductEvents> productEvents,
        Func<IServiceManager> serviceManager,
        Func<IServiceSettingsEventsSubscription> serviceSettingsEventsSubscription,
        Func<TrustedApplicationsSettings> trustedApplicationsSettings,
        Func<ITaskSettingsConfiguration> taskSettingsConfiguration,
        Func<IProductFeaturesProvider> featuresProvider,
        Lazy<ISubscriptionsProvider> subscriptionProvider,
        Lazy<IPerformanceMonitorServiceSettingsFacade> performanceMonitorService,
        Lazy<ISettingsApplier> settingsApplier,
        Lazy<ICompatibilityLayerSettingsManager> compatibilityLayerSettingsManager,
        Lazy<ISettingsSavedNotifier> settingsSavedNotifier,
        ProductType productType)
        : base(
            statistics,
            applicationControlSettings,
            taskManager,
            taskManager2,
            taskConfigurationEventsSubscription,
            pragueStructureConverter,
            taskModifiersHolder,
            productEvents,
            serviceManager,
            serviceSettingsEventsSubscription,
            performanceMonitorService,
            trustedApplicationsSettings,
            compatibilityLayerSettingsManager,
            settingsSavedNotifier,
            identityProvider,
            productType)
    {
        // The features provider is used only through the compromised-accounts provider below, so
        // it is checked here before being wrapped.
        Guard.ArgumentIsNotNull(featuresProvider);
        // Wraps the identity provider for AntiBannerSettings, which reads it through Value.
        _identityProvider = new Lazy<IIdentityProvider>(identityProvider);
        // The value returned by EnsureArgumentIsNotNull is what gets stored; the subscription
        // provider and settings applier below follow the same pattern.
        _taskSettingsConfiguration = Guard.EnsureArgumentIsNotNull(taskSettingsConfiguration);

        // The feature factory is wrapped in a Lazy, so the features provider is first created on a
        // compromised-accounts read, not here. The notifier passed is the same Lazy argument the
        // base receives.
        _compromisedAccountsSettingsFactory = new CompromisedAccountsSettingsProvider(
            new Lazy<IProductFeaturesProvider>(featuresProvider),
            settingsSavedNotifier);

        _subscriptionProvider = Guard.EnsureArgumentIsNotNull(subscriptionProvider);
        _settingsApplier = Guard.EnsureArgumentIsNotNull(settingsApplier);
    }

    /// <summary>
    /// Like most task-backed areas, this one gets the second-version task manager, its
    /// configuration-event subscription and the modifier holder, each resolved anew on every read.
    /// </summary>
    public DoNotTrackSettings DoNotTrackSettings =>
        Init(new DoNotTrackSettings(
                SettingsKind.DoNotTrackSettings,
                Statistics,
                _taskManager2.Value,
                _taskConfigurationEventsSubscription.Value,
                _taskModifiersHolder.Value,
                _settingsSavedNotifier));

    /// <summary>
    /// Built from the same task dependencies as DoNotTrackSettings; only the kind and concrete type
    /// differ.
    /// </summary>
    public AntiFingerprintingSettings AntiFingerprintingSettings =>
        Init(new AntiFingerprintingSettings(
            SettingsKind.AntiFingerprintingSettings,
            Statistics,
            _taskManager2.Value,
            _taskConfigurationEventsSubscription.Value,
            _taskModifiersHolder.Value,
            _settingsSavedNotifier));

    /// <summary>
    /// Not built directly: the nested provider picks the concrete type on every read and supplies
    /// the saved notifier itself.
    /// </summary>
    public CompromisedAccountsSettings CompromisedAccountsSettings =>
        Init(_compromisedAccountsSettingsFactory.GetCompromisedAccountSettings(
            SettingsKind.CompromisedAccountsSettings,
            Statistics,
            _taskManager2.Value,
            _taskConfigurationEventsSubscription.Value,
            _taskModifiersHolder.Value));

    /// <summary>
    /// Task-backed; each read returns a separate instance, so changes held in one object are not
    /// visible through another read.
    /// </summary>
    public CompromisedPhoneNumbersSettings CompromisedPhoneNumbersSettings =>
        Init(new CompromisedPhoneNumbersSettings(
            SettingsKind.CompromisedPhoneNumbersSettings,
            Statistics,
            _taskManager2.Value,
            _taskConfigurationEventsSubscription.Value,
            _taskModifiersHolder.Value,
            _settingsSavedNotifier));

    public CompromisedBankCardSettings CompromisedBankCardSettings => Init(new CompromisedBankCardSettings(
        SettingsKind.CompromisedBankCardSettings,
        Statistics,
        _taskManager2.Value,
        _taskConfigurationEventsSubscription.Value,
        _taskModifiersHolder.Value,
        _settingsSavedNotifier));

    public CookieNoticeSelectorSettings CookieNoticeSelectorSettings => Init(new CookieNoticeSelectorSettings(
        SettingsKind.CookieNoticeSelectorSettings,
        Statistics,
        _taskManager2.Value,
        _taskConfigurationEventsSubscription.Value,
        _taskModifiersHolder.Value,
        _settingsSavedNotifier));

    /// <summary>
    /// Service-backed areas such as this one take the service manager and its settings-event
    /// subscription instead of the task-manager dependencies.
    /// </summary>
    public TcpInterceptorSettings TcpInterceptorSettings =>
        Init(new TcpInterceptorSettings(
            SettingsKind.TcpInterceptorSettings,
            Statistics,
            _serviceManager.Value,
            _serviceSettingsEventsSubscription.Value,
            _settingsSavedNotifier));

    /// <summary>
    /// Service-backed like TcpInterceptorSettings, with its own kind and controller type.
    /// </summary>
    public ScriptInjectorSettingsController ScriptInjectorSettings => Init(new ScriptInjectorSettingsController(
        SettingsKind.ScriptInjectorSettings,
        Statistics,
        _serviceManager.Value,
        _serviceSettingsEventsSubscription.Value,
        _settingsSavedNotifier));

    /// <summary>
    /// Reading this property also reads SystemWatcherServiceSettings. Each access therefore builds
    /// two objects and passes both through Init, the service one first, because arguments are
    /// evaluated before the outer constructor runs. It also resolves the settings applier.
    /// </summary>
    public SystemWatcherSettings SystemWatcherSettings => Init(new SystemWatcherSettings(
        SettingsKind.SystemWatcherSettings,
        Statistics,
        _taskManager2.Value,
        _taskConfigurationEventsSubscription.Value,
        _taskModifiersHolder.Value,
        SystemWatcherServiceSettings,
        _settingsApplier.Value,
        _settingsSavedNotifier));

    /// <summary>
    /// Also constructed whenever SystemWatcherSettings is read, not just when this property is read
    /// directly.
    /// </summary>
    public SystemWatcherServiceSettings SystemWatcherServiceSettings => Init(new SystemWatcherServiceSettings(
        SettingsKind.SystemWatcherServiceSettings,
        Statistics,
        _serviceManager.Value,
        _serviceSettingsEventsSubscription.Value,
        _settingsSavedNotifier));

    /// <summary>
    /// Besides the task dependencies it receives the Prague structure converter; the
    /// duplicate-files, registry, updater, UI storage and patch-management areas get the same set.
    /// </summary>
    public BigFilesScanTaskSettings BigFilesScanTaskSettings => Init(new BigFilesScanTaskSettings(
        SettingsKind.BigFilesScanTaskSettings,
        Statistics,
        _taskManager2.Value,
        _taskConfigurationEventsSubscription.Value,
        _pragueStructureConverter.Value,
        _taskModifiersHolder.Value,
        _settingsSavedNotifier));

    public DuplicateFilesScanTaskSettings DuplicateFilesScanTaskSettings => Init(new DuplicateFilesScanTaskSettings(
        SettingsKind.DuplicateFilesScanTaskSettings,
        Statistics,
        _taskManager2.Value,
        _taskConfigurationEventsSubscription.Value,
        _pragueStructureConverter.Value,
        _taskModifiersHolder.Value,
        _settingsSavedNotifier));

    public RegistryProblemTaskSettings RegistryProblemTaskSettings => Init(new RegistryProblemTaskSettings(
        SettingsKind.RegistryProblemTaskSettings,
        Statistics,
        _taskManager2.Value,
        _taskConfigurationEventsSubscription.Value,
        _pragueStructureConverter.Value,
        _taskModifiersHolder.Value,
        _settingsSavedNotifier));

    /// <summary>
    /// Receives the task-settings configuration factory itself, not a resolved instance.
    /// </summary>
    public WiFiProtectionSettings WiFiProtectionSettings => Init(new WiFiProtectionSettings(
        SettingsKind.WiFiProtectionSettings,
        Statistics,
        _taskManager2.Value,
        _taskConfigurationEventsSubscription.Value,
        _taskModifiersHolder.Value,
        _taskSettingsConfiguration,
        _settingsSavedNotifier));

    public HomeDeviceProtectionSettings HomeDeviceProtectionSettings => Init(new HomeDeviceProtectionSettings(
        SettingsKind.HomeDeviceProtectionSettings,
        Statistics,
        _taskManager2.Value,
        _taskConfigurationEventsSubscription.Value,
        _taskModifiersHolder.Value,
        _settingsSavedNotifier));

    /// <summary>
    /// The declared type is the generic service-settings base, so callers see only that surface of
    /// the virtual keyboard settings. It also receives the inherited IdentityProvider.
    /// </summary>
    public EkaServiceManagerSettingsBase<VirtualKeyboardSettings> SecureDataInputSettings =>
        Init(new VirtualKeyboardEkaServiceSettings(
            SettingsKind.SecureDataInputSettings,
            Statistics,
            _serviceManager.Value,
            _serviceSettingsEventsSubscription.Value,
            _settingsSavedNotifier,
            IdentityProvider));

    public UpdaterSettings UpdaterSettings => Init(new UpdaterSettings(
        SettingsKind.UpdaterSettings,
        Statistics,
        _taskManager2.Value,
        _taskConfigurationEventsSubscription.Value,
        _pragueStructureConverter.Value,
        _taskModifiersHolder.Value,
        _settingsSavedNotifier));

    /// <summary>
    /// The only area that uses the identity and subscription providers; both are resolved here on
    /// each read.
    /// </summary>
    public AntiBannerSettings AntiBannerSettings => Init(new AntiBannerSettings(
        SettingsKind.AntiBannerSettings,
        Statistics,
        _taskManager2.Value,
        _taskConfigurationEventsSubscription.Value,
        _taskModifiersHolder.Value,
        _identityProvider.Value,
        _subscriptionProvider.Value,
        _settingsSavedNotifier));

    /// <summary>
    /// The only area handed this manager itself. Any settings it obtains through it are fresh
    /// objects, because every property here constructs anew.
    /// </summary>
    public RemoteControlDetectionSettings RemoteControlDetectionSettings => Init(new RemoteControlDetectionSettings(
        SettingsKind.RemoteControlDetectionSettings,
        Statistics,
        _taskManager2.Value,
        _taskConfigurationEventsSubscription.Value,
        _taskModifiersHolder.Value,
        this,
        _settingsSavedNotifier));

    /// <summary>
    /// Profile-backed areas use the first task manager and product events and are bound by profile
    /// name. The object initializer sets RevertSettingsOnChangedEvent to false before Init receives
    /// the object. No other area here changes that flag.
    /// </summary>
    public ISettingsWithEnabled<ParentalControlExTaskSettings> ParentalControlSettings
        => Init(new PragueProfileSettings<ParentalControlExTaskSettings>(
            SettingsKind.ParentalControlSettings,
            Statistics,
            _taskManager.Value,
            _productEvents.Value,
            _settingsSavedNotifier,
            (ProfileName)ProfileNames.PARENTAL_CONTROL_NAME)
        { RevertSettingsOnChangedEvent = false });

    /// <summary>
    /// The product's own settings (BLSettings) are bound to the product profile.
    /// </summary>
    public PragueProfileSettings<BLSettings> ProductSettings =>
        Init(new PragueProfileSettings<BLSettings>(
            SettingsKind.ProductSettings,
            Statistics,
            _taskManager.Value,
            _productEvents.Value,
            _settingsSavedNotifier,
            ProfileName.Product));

    /// <summary>
    /// The file-antivirus profile constant is cast to ProfileName, as the parental-control and
    /// firewall names are.
    /// </summary>
    public ISettingsWithEnabled<ProfileEx> ProtectionSettings =>
        Init(new PragueProfileSettings<ProfileEx>(
            SettingsKind.ProtectionSettings,
            Statistics,
            _taskManager.Value,
            _productEvents.Value,
            _settingsSavedNotifier,
            (ProfileName)ProfileNames.FILE_ANTIVIRUS_NAME));

    /// <summary>
    /// Service-backed, built from the same four dependencies as the proxy and password-policy
    /// areas.
    /// </summary>
    public ThreatsDisinfectorSettings ThreatsDisinfectorSettings => Init(new ThreatsDisinfectorSettings(
        SettingsKind.ThreatsDisinfectorSettings,
        Statistics,
        _serviceManager.Value,
        _serviceSettingsEventsSubscription.Value,
        _settingsSavedNotifier));

    /// <summary>
    /// Like SystemWatcherSettings, reading this property also reads PatchManagementProfileSettings,
    /// so each access builds two objects and passes both through Init.
    /// </summary>
    public PatchManagementSettings PatchManagementSettings =>
        Init(new PatchManagementSettings(
            SettingsKind.PatchManagementSettings,
            Statistics,
            _taskManager2.Value,
            _taskConfigurationEventsSubscription.Value,
            _pragueStructureConverter.Value,
            _taskModifiersHolder.Value,
            PatchManagementProfileSettings,
            _settingsSavedNotifier));

    /// <summary>
    /// Task-backed without the structure converter; it is also built on every read of
    /// PatchManagementSettings.
    /// </summary>
    public PatchManagementProfileSettings PatchManagementProfileSettings => Init(new PatchManagementProfileSettings(
        SettingsKind.PatchManagementProfileSettings,
        Statistics,
        _taskManager2.Value,
        _taskConfigurationEventsSubscription.Value,
        _taskModifiersHolder.Value,
        _settingsSavedNotifier));

    /// <summary>
    /// The patch-management profile constant is passed without the ProfileName cast used by the
    /// profile-backed areas, together with the converter and the task dependencies.
    /// </summary>
    public VapmScheduleSettings PatchManagementScheduleSettings => Init(new VapmScheduleSettings(
        SettingsKind.PatchManagementScheduleSettings,
        Statistics,
        _taskManager2.Value,
        _taskConfigurationEventsSubscription.Value,
        ProfileNames.PATCH_MANAGEMENT,
        _pragueStructureConverter.Value,
        _taskModifiersHolder.Value,
        _settingsSavedNotifier));

    /// <summary>
    /// Resolves to the ProxySettings alias from the platform settings namespace.
    /// </summary>
    public ProxySettings ProxySettings => Init(new ProxySettings(
        SettingsKind.ProxySettings,
        Statistics,
        _serviceManager.Value,
        _serviceSettingsEventsSubscription.Value,
        _settingsSavedNotifier));

    public PasswordControlSettingsController PasswordControlSettings => Init(new PasswordControlSettingsController(
        SettingsKind.PasswordControlSettings,
        Statistics,
        _serviceManager.Value,
        _serviceSettingsEventsSubscription.Value,
        _settingsSavedNotifier));

    public CreatePasswordControlSettings CreatePasswordControlSettings => Init(new CreatePasswordControlSettings(
        SettingsKind.CreatePasswordControlSettings,
        Statistics,
        _taskManager2.Value,
        _taskConfigurationEventsSubscription.Value,
        _taskModifiersHolder.Value,
        _settingsSavedNotifier));

    /// <summary>
    /// Receives the structure converter in addition to the task dependencies.
    /// </summary>
    public UiStorageSettings UiStorageSettings => Init(new UiStorageSettings(
        SettingsKind.UiStorageSettings,
        Statistics,
        _taskManager2.Value,
        _taskConfigurationEventsSubscription.Value,
        _pragueStructureConverter.Value,
        _taskModifiersHolder.Value,
        _settingsSavedNotifier));

    public BootHypervisorSettings BootHypervisorSettings => Init(new BootHypervisorSettings(
        SettingsKind.BootHypervisorSettings,
        Statistics,
        _taskManager2.Value,
        _taskConfigurationEventsSubscription.Value,
        _taskModifiersHolder.Value,
        _settingsSavedNotifier));

    public PasswordPolicySettings PasswordPolicySettings => Init(new PasswordPolicySettings(
        SettingsKind.PasswordPolicySettings,
        Statistics,
        _serviceManager.Value,
        _serviceSettingsEventsSubscription.Value,
        _settingsSavedNotifier));

    /// <summary>
    /// Overrides the base property and binds the firewall object to two profiles, network
    /// protection and HIPS rules, in that order.
    /// </summary>
    public override PragueProfileSettings<CHipsSettings> FirewallSettings =>
        Init(new PragueProfileSettings<CHipsSettings>(
            SettingsKind.FirewallSettings,
            Statistics,
            _taskManager.Value,
            _productEvents.Value,
            _settingsSavedNotifier,
            (ProfileName)ProfileNames.NETWORK_PROTECTION,
            (ProfileName)ProfileNames.HIPS_RULES));

    public VpnClientAdaptiveSettingsManager VpnClientAdaptiveSettings => Init(new VpnClientAdaptiveSettingsManager(
        SettingsKind.VpnClientAdaptiveSettings,
        Statistics,
        _serviceManager.Value,
        _serviceSettingsEventsSubscription.Value,
        _settingsSavedNotifier));

    /// <summary>
    /// Generic service settings need a service name to address; here it is the IPM multi-user
    /// persistent service.
    /// </summary>
    public EkaServiceManagerSettingsBase<IpmMultiUserPersistentSettings> IpmMultiUserPersistentSettings =>
        Init(new ServiceSettings<IpmMultiUserPersistentSettings>(
            SettingsKind.IpmMultiUserPersistentSettings,
            Statistics,
            _serviceManager.Value,
            _serviceSettingsEventsSubscription.Value,
            _settingsSavedNotifier,
            ServiceName.IpmMultiUserPersistent));

    /// <summary>
    /// The only area built without a SettingsKind argument.
    /// </summary>
    public AntiTheftSettingsController AntiTheftSettings => Init(new AntiTheftSettingsController(
        Statistics,
        _serviceManager.Value,
        _serviceSettingsEventsSubscription.Value,
        _settingsSavedNotifier));


    /// <summary>
    /// Task-backed like the others; each read yields a new, separately initialized instance.
    /// </summary>
    public KdoUploaderTaskSettings KdoUploaderSettings => Init(new KdoUploaderTaskSettings(
        SettingsKind.KdoUploaderSettings,
        Statistics,
        _taskManager2.Value,
        _taskConfigurationEventsSubscription.Value,
        _taskModifiersHolder.Value,
        _settingsSavedNotifier));

    /// <summary>
    /// Chooses between promo and full compromised-accounts settings from the product's feature
    /// list. It holds no settings itself, only the two Lazy dependencies needed to decide and
    /// build.
    /// </summary>
    private sealed class CompromisedAccountsSettingsProvider
    {
        /// <summary>
        /// Its Value is created on first use and then reused, but the feature is queried again on
        /// every call.
        /// </summary>
        private readonly Lazy<IProductFeaturesProvider> _featuresProvider;
        private readonly Lazy<ISettingsSavedNotifier> _settingsSavedNotifier;

        public CompromisedAccountsSettingsProvider(
            Lazy<IProductFeaturesProvider> featuresProvider,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
        {
            // Both arguments are checked before they are stored; neither Lazy value is created
            // here.
            Guard.ArgumentIsNotNull(featuresProvider);
            Guard.ArgumentIsNotNull(settingsSavedNotifier);

            _featuresProvider = featuresProvider;
            _settingsSavedNotifier = settingsSavedNotifier;
        }

        /// <summary>
        /// Takes the task dependencies from the caller and adds the notifier it holds, so both
        /// variants are built from identical arguments.
        /// </summary>
        public CompromisedAccountsSettings GetCompromisedAccountSettings(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            ITaskManager2 taskManager,
            ITaskConfigurationEventsSubscription taskConfigurationEventsSubscription,
            TaskModifiersHolder taskModifiersHolder)
        {
            // When FeatureId.CompromisedAccountsSettings is unavailable, the promo variant is
            // returned; otherwise the full one. This runs on every read of
            // CompromisedAccountsSettings, so if IsFeatureAvailable later answers differently, the
            // next read returns the other variant. Callers see only the base type either way.
            return !_featuresProvider.Value.IsFeatureAvailable(FeatureId.CompromisedAccountsSettings)
                ? new CompromisedAccountsPromoSettings(
                    settingsKind,
                    statistics,
                    taskManager,
                    taskConfigurationEventsSubscription,
                    taskModifiersHolder,
                    _settingsSavedNotifier)
                : new CompromisedAccountsFullSettings(
                    settingsKind,
                    statistics,
                    taskManager,
                    taskConfigurationEventsSubscription,
                    taskModifiersHolder,
                    _settingsSavedNotifier);
        }
    }
}
