/*
 * Exposes each product settings area as a property. Every read builds a fresh settings object,
 * wires it to the native service it reads and writes, and passes it through the statistics service
 * before returning it. The constructor only checks and stores factories, and most of them are
 * wrapped in Lazy. As a result, the native task managers, the service manager and the event
 * subscriptions are created only when the first property that needs them is read. The settings
 * objects fall into four families by backend: the compatibility-layer manager, the service manager
 * with its settings events, the V2 task manager with task configuration events and modifiers, and
 * the older task manager with named Prague profiles.
 */
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.Settings.CompatibilityLayer;
using NorveVia.Kis.UI.Services.Settings.TrustedApplications;
using NorveVia.Platform.Facade.NativeInterop.Helpers;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Facade;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.EkaSettingsManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.Platform.UI.Shell.Services.Settings.Settings.CompatibilityLayer;
using NorveVia.UI.Common.Extensions;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using NorveVia.UI.Platform.SafeMoney.Settings;
using KscExclusions = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using KscMailAv = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv;
using KscAmsi = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AMSI;
using KscNetworkThreatProtection = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection;
using KscTrafficMonitor = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings;
using KscWebAv = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;
using KscWebControl = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using KscFileAv = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv;
using KscApplication = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using ITaskManager = NorveVia.Platform.NativeInterop.ITaskManager;
using ICompatibilityLayerSettingsManager = NorveVia.UI.Platform.Services.Settings.CompatibilityLayer.ICompatibilityLayerSettingsManager;
using System;

namespace NorveVia.Platform.UI.Shell.Services;

/// <summary>
/// Holds no settings values itself, only the dependencies needed to create settings objects on
/// demand. Derived classes supply the firewall settings, and everything else is built here.
/// </summary>
public abstract class SettingsManagerBase : IPlatformSettingsManager
{
    /// <summary>
    /// The older task manager, used only by the Prague profile settings. The next field holds the
    /// V2 task manager, whose interface is also named ITaskManager, so it needs the fully qualified
    /// name.
    /// </summary>
    protected readonly Lazy<ITaskManager> _taskManager;
    protected readonly Lazy<NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager> _taskManager2;
    protected readonly Lazy<IServiceSettingsEventsSubscription> _serviceSettingsEventsSubscription;
    protected readonly Lazy<ITaskConfigurationEventsSubscription> _taskConfigurationEventsSubscription;
    protected readonly Lazy<IPragueStructureConverter> _pragueStructureConverter;
    protected readonly Lazy<TaskModifiersHolder> _taskModifiersHolder;
    protected readonly Lazy<IProfileProductEvents> _productEvents;
    protected readonly Lazy<IServiceManager> _serviceManager;
    protected readonly Lazy<ICompatibilityLayerSettingsManager> _compatibilityLayerSettingsManager;
    protected readonly Lazy<ISettingsSavedNotifier> _settingsSavedNotifier;
    /// <summary>
    /// These two fields are private, unlike the protected ones above, so derived classes reach the
    /// application control and performance monitor services only through the properties built here.
    /// </summary>
    private readonly Lazy<IApplicationControlSettings> _applicationControlSettings;
    private readonly Lazy<IPerformanceMonitorServiceSettingsFacade> _performanceMonitorService;
    /// <summary>
    /// Kept as a plain factory rather than a Lazy, so TrustedApplicationsSettings calls it again on
    /// every read.
    /// </summary>
    private readonly Func<TrustedApplicationsSettings> _trustedApplicationsSettings;
    /// <summary>
    /// Decides whether AudioVideoDeviceControlSettings builds an object or returns null.
    /// </summary>
    private readonly ProductType _productType;

    /// <summary>
    /// Supplied by each derived class; this is the only settings area the base does not construct.
    /// </summary>
    public abstract PragueProfileSettings<CHipsSettings> FirewallSettings { get; }

    /// <summary>
    /// Takes factories rather than instances, so constructing the manager does not touch native
    /// services. Three dependencies arrive already wrapped in Lazy and are stored as given. The
    /// settings-saved notifier Lazy is passed on unresolved to each settings object.
    /// </summary>
    protected SettingsManagerBase(
        SettingsManagerStatisticsService statistics,
        Func<IApplicationControlSettings> applicationControlSettings,
        Func<ITaskManager> taskManager,
        Func<NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager> taskManager2,
        Func<ITaskConfigurationEventsSubscription> taskConfigurationEventsSubscription,
        Func<IPragueStructureConverter> pragueStructureConverter,
        Func<TaskModifiersHolder> taskModifiersHolder,
        Func<IProfileProductEvents> productEvents,
        Func<IServiceManager> serviceManager,
        Func<IServiceSettingsEventsSubscription> serviceSettingsEventsSubscription,
        Lazy<IPerformanceMonitorServiceSettingsFacade> performanceMonitorService,
        Func<TrustedApplicationsSettings> trustedApplicationsSettings,
        Lazy<ICompatibilityLayerSettingsManager> compatibilityLayerSettingsManager,
        Lazy<ISettingsSavedNotifier> settingsSavedNotifier,
        IIdentityProvider identityProvider,
        ProductType productType)
    {
        // Every parameter except productType goes through Guard before anything is stored.
        Guard.ArgumentIsNotNull(applicationControlSettings, null, "applicationControlSettings");
        Guard.ArgumentIsNotNull(taskManager, null, "taskManager");
        Guard.ArgumentIsNotNull(taskManager2, null, "taskManager2");
        Guard.ArgumentIsNotNull(taskConfigurationEventsSubscription, null, "taskConfigurationEventsSubscription");
        Guard.ArgumentIsNotNull(pragueStructureConverter, null, "pragueStructureConverter");
        Guard.ArgumentIsNotNull(taskModifiersHolder, null, "taskModifiersHolder");
        Guard.ArgumentIsNotNull(productEvents, null, "productEvents");
        Guard.ArgumentIsNotNull(serviceManager, null, "serviceManager");
        Guard.ArgumentIsNotNull(serviceSettingsEventsSubscription, null, "serviceSettingsEventsSubscription");
        Guard.ArgumentIsNotNull(performanceMonitorService, null, "performanceMonitorService");
        Guard.ArgumentIsNotNull(compatibilityLayerSettingsManager, null, "compatibilityLayerSettingsManager");
        Guard.ArgumentIsNotNull(statistics, null, "statistics");
        Guard.ArgumentIsNotNull(settingsSavedNotifier, null, "settingsSavedNotifier");
        Guard.ArgumentIsNotNull(identityProvider, null, "identityProvider");
        _productType = productType;
        // The trusted applications factory is the only argument checked and stored in a single
        // call, because it is kept as a Func rather than wrapped.
        _trustedApplicationsSettings = Guard.EnsureArgumentIsNotNull(trustedApplicationsSettings, null, "trustedApplicationsSettings");
        // Wrapping each factory in Lazy defers the call until a property first reads Value. The
        // Lazy(Func) constructor is thread-safe by default, so concurrent first reads run a
        // factory once. An exception thrown by a factory is cached and rethrown on later reads.
        _applicationControlSettings = new Lazy<IApplicationControlSettings>(applicationControlSettings);
        _taskManager = new Lazy<ITaskManager>(taskManager);
        _taskManager2 = new Lazy<NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager>(taskManager2);
        _taskModifiersHolder = new Lazy<TaskModifiersHolder>(taskModifiersHolder);
        _serviceManager = new Lazy<IServiceManager>(serviceManager);
        _taskConfigurationEventsSubscription = new Lazy<ITaskConfigurationEventsSubscription>(taskConfigurationEventsSubscription);
        _pragueStructureConverter = new Lazy<IPragueStructureConverter>(pragueStructureConverter);
        _serviceSettingsEventsSubscription = new Lazy<IServiceSettingsEventsSubscription>(serviceSettingsEventsSubscription);
        // These Lazy instances are stored exactly as received, so their thread-safety mode is
        // whatever the caller chose when creating them.
        _performanceMonitorService = performanceMonitorService;
        _productEvents = new Lazy<IProfileProductEvents>(productEvents);
        _compatibilityLayerSettingsManager = compatibilityLayerSettingsManager;
        _settingsSavedNotifier = settingsSavedNotifier;
        IdentityProvider = identityProvider;
        Statistics = statistics;
    }

    /// <summary>
    /// Every object returned through Init is handed to this one service, which derived classes and
    /// external callers share.
    /// </summary>
    public SettingsManagerStatisticsService Statistics { get; }

    /// <summary>
    /// Unenablable settings take no enabled getter or setter. The enablable areas below are built
    /// through CreateEnablableCompatibilityLayerSetting instead. Reading this property resolves the
    /// compatibility-layer manager Lazy.
    /// </summary>
    public ICompatibilityLayerSettings<KscExclusions.Settings> ExclusionsSettings =>
        Init(new UnenablableCompatibilityLayerSettings<KscExclusions.Settings>(SettingsKind.ExclusionsSettings, Statistics, _compatibilityLayerSettingsManager.Value, CompatibilityLayerSettingsIds.ExclusionsSettingsId, _settingsSavedNotifier));

    /// <summary>
    /// The two lambdas read and write the struct's Enabled.Value. They give the generic wrapper a
    /// way to switch the area on or off without knowing the struct type. The next four enablable
    /// areas use the same pattern, differing only in SettingsKind, struct type and settings id.
    /// </summary>
    public ICompatibilityLayerSettings<KscMailAv.Settings> MailAntivirusSettings =>
        Init(CreateEnablableCompatibilityLayerSetting<KscMailAv.Settings>(SettingsKind.MailAntivirusSettings, Statistics, CompatibilityLayerSettingsIds.MailAvSettingsId, s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

    public ICompatibilityLayerSettings<KscAmsi.Settings> NativeAmsiSettings =>
        Init(CreateEnablableCompatibilityLayerSetting<KscAmsi.Settings>(SettingsKind.NativeAmsiSettings, Statistics, CompatibilityLayerSettingsIds.AMSISettingsId, s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

    public ICompatibilityLayerSettings<KscNetworkThreatProtection.Settings> NetworkThreatProtectionSettings =>
        Init(CreateEnablableCompatibilityLayerSetting<KscNetworkThreatProtection.Settings>(SettingsKind.NetworkThreatProtectionSettings, Statistics, CompatibilityLayerSettingsIds.NetworkThreatProtectionSettingsId, s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

    /// <summary>
    /// Same construction as ExclusionsSettings, differing only in struct type, kind and settings
    /// id.
    /// </summary>
    public ICompatibilityLayerSettings<KscTrafficMonitor.Settings> TrafficMonitorSettings =>
        Init(new UnenablableCompatibilityLayerSettings<KscTrafficMonitor.Settings>(
            SettingsKind.TrafficMonitorSettings, Statistics, _compatibilityLayerSettingsManager.Value, CompatibilityLayerSettingsIds.TrafficMonitorSettingsId, _settingsSavedNotifier));

    public ICompatibilityLayerSettings<KscWebAv.Settings> WebAntivirusSettings =>
        Init(CreateEnablableCompatibilityLayerSetting<KscWebAv.Settings>(SettingsKind.WebAntivirusSettings, Statistics, CompatibilityLayerSettingsIds.WebAvSettingsId, s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

    public ICompatibilityLayerSettings<KscWebControl.Settings> WebControlSettings =>
        Init(CreateEnablableCompatibilityLayerSetting<KscWebControl.Settings>(SettingsKind.WebControlSettings, Statistics, CompatibilityLayerSettingsIds.WebControlSettingsId, s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

    public ICompatibilityLayerSettings<KscFileAv.Settings> FileAvSettings =>
        Init(CreateEnablableCompatibilityLayerSetting<KscFileAv.Settings>(SettingsKind.FileAvSettings, Statistics, CompatibilityLayerSettingsIds.FileAvSettingsId, s => s.Enabled.Value, (s, value) => s.Enabled.Value = value));

    /// <summary>
    /// Calls the factory on each read and skips Init, so this is the only area here that is not
    /// passed to the statistics service.
    /// </summary>
    public TrustedApplicationsSettings TrustedApplicationsSettings => _trustedApplicationsSettings();

    /// <summary>
    /// Service-manager family: these objects pair the service manager with its settings events
    /// subscription, and reading any of them forces both Lazy values.
    /// </summary>
    public ObjectScannerSettings ObjectScannerSettings =>
        Init(new ObjectScannerSettings(SettingsKind.ObjectScannerSettings, Statistics, _serviceManager.Value, _serviceSettingsEventsSubscription.Value, _settingsSavedNotifier));

    public ReportSettings ReportSettings =>
        Init(new ReportSettings(SettingsKind.ReportSettings, Statistics, _serviceManager.Value, _serviceSettingsEventsSubscription.Value, _settingsSavedNotifier));

    /// <summary>
    /// V2 task manager family: built from the V2 task manager, the task configuration events
    /// subscription and the shared task modifiers holder.
    /// </summary>
    public NetworkAttackBlockerSettings NetworkAttackBlockerSettings =>
        Init(new NetworkAttackBlockerSettings(SettingsKind.NetworkAttackBlockerSettings, Statistics, _taskManager2.Value, _taskConfigurationEventsSubscription.Value, _taskModifiersHolder.Value, _settingsSavedNotifier));

    public ICompatibilityLayerSettings<KscApplication.Settings> ApplicationSettings =>
        Init(new UnenablableCompatibilityLayerSettings<KscApplication.Settings>(SettingsKind.ApplicationSettings, Statistics, _compatibilityLayerSettingsManager.Value, CompatibilityLayerSettingsIds.ApplicationSettingsSettingsId, _settingsSavedNotifier));

    /// <summary>
    /// Prague profile family over the older task manager. This area receives two profile names,
    /// last selected and best protection, while every other profile area passes a single name.
    /// </summary>
    public PragueProfileSettings<CHipsSettings> ApplicationControlSettings =>
        Init(new PragueProfileSettings<CHipsSettings>(SettingsKind.ApplicationControlSettings, Statistics, _taskManager.Value, _productEvents.Value, _settingsSavedNotifier,
            ProfileName.LastSelected, ProfileName.BestProtection));

    /// <summary>
    /// Uses the application control facade rather than the task manager. It is the only reader of
    /// that Lazy, so the facade factory runs on the first read of this property.
    /// </summary>
    public ApplicationControlFacadeSettings ApplicationControlSettingsOverFacade =>
        Init(new ApplicationControlFacadeSettings(SettingsKind.ApplicationControlSettingsOverFacade, Statistics, _applicationControlSettings.Value, _settingsSavedNotifier));

    public PragueProfileSettings<NWSettings> NetworkWatcherSettings =>
        Init(new PragueProfileSettings<NWSettings>(SettingsKind.NetworkWatcherSettings, Statistics, _taskManager.Value, _productEvents.Value,
            _settingsSavedNotifier, ProfileName.NetworkWatcher));

    /// <summary>
    /// Combines the service-manager pair with the performance monitor facade, so the first read
    /// resolves three Lazy values.
    /// </summary>
    public PerformanceMonitorSettings PerformanceMonitorSettings =>
        Init(new PerformanceMonitorSettings(SettingsKind.PerformanceMonitorSettings, Statistics, _serviceManager.Value, _serviceSettingsEventsSubscription.Value,
            _performanceMonitorService.Value, _settingsSavedNotifier));

    /// <summary>
    /// The five on-demand scan areas share the OnDemandSettings struct type and differ only in
    /// SettingsKind and profile name.
    /// </summary>
    public PragueProfileSettings<OnDemandSettings> FullScanSettings =>
        Init(new PragueProfileSettings<OnDemandSettings>(SettingsKind.FullScanSettings, Statistics, _taskManager.Value, _productEvents.Value, _settingsSavedNotifier,
            ProfileName.FullScan));

    public PragueProfileSettings<OnDemandSettings> CriticalAreaScanSettings =>
        Init(new PragueProfileSettings<OnDemandSettings>(SettingsKind.CriticalAreaScanSettings, Statistics, _taskManager.Value, _productEvents.Value, _settingsSavedNotifier,
            ProfileName.CriticalAreaScan));

    public PragueProfileSettings<OnDemandSettings> ContextScanSettings =>
        Init(new PragueProfileSettings<OnDemandSettings>(SettingsKind.ContextScanSettings, Statistics, _taskManager.Value, _productEvents.Value, _settingsSavedNotifier,
            ProfileName.ContextScan));

    public PragueProfileSettings<OnDemandSettings> CustomAreaScanSettings =>
        Init(new PragueProfileSettings<OnDemandSettings>(SettingsKind.CustomAreaScanSettings, Statistics, _taskManager.Value, _productEvents.Value, _settingsSavedNotifier,
            ProfileName.CustomAreaScan));

    public PragueProfileSettings<OnDemandSettings> VulnerabilityScanSettings =>
        Init(new PragueProfileSettings<OnDemandSettings>(SettingsKind.VulnerabilityScanSettings, Statistics, _taskManager.Value, _productEvents.Value, _settingsSavedNotifier,
            ProfileName.VulnerabilityScan));

    /// <summary>
    /// The only settings object here that receives the identity provider; otherwise it follows the
    /// V2 task manager pattern.
    /// </summary>
    public SafeBankingSettings SafeMoneySettings =>
        Init(new SafeBankingSettings(SettingsKind.SafeMoneySettings, Statistics, _taskManager2.Value, _taskConfigurationEventsSubscription.Value, _taskModifiersHolder.Value, _settingsSavedNotifier, IdentityProvider));

    public DnsInterceptorSettingsController DnsInterceptorSettings =>
        Init(new DnsInterceptorSettingsController(SettingsKind.DnsInterceptorSettings, Statistics, _serviceManager.Value, _serviceSettingsEventsSubscription.Value, _settingsSavedNotifier));

    /// <summary>
    /// Besides the usual V2 task manager dependencies, this one also takes the Prague structure
    /// converter. It is the only use of that field in this class.
    /// </summary>
    public HardDriveMonitorScanSettings HardDriveScannerSettings =>
        Init(new HardDriveMonitorScanSettings(SettingsKind.HardDriveScannerSettings, Statistics, _taskManager2.Value,
            _taskConfigurationEventsSubscription.Value,
            _pragueStructureConverter.Value,
            _taskModifiersHolder.Value, _settingsSavedNotifier));

    public UserNotificationSettingsController SpeedUpComputerSettings =>
        Init(new UserNotificationSettingsController(SettingsKind.SpeedUpComputerSettings, Statistics, _serviceManager.Value, _serviceSettingsEventsSubscription.Value, _settingsSavedNotifier));

    public DiskSpaceNotificationSettingsController DiskSpaceNotificationSettings =>
        Init(new DiskSpaceNotificationSettingsController(SettingsKind.DiskSpaceNotificationSettings, Statistics, _serviceManager.Value, _serviceSettingsEventsSubscription.Value, _settingsSavedNotifier));

    public QuickStartupNotificationSettingsController QuickStartupSettings =>
        Init(new QuickStartupNotificationSettingsController(SettingsKind.QuickStartupSettings, Statistics, _serviceManager.Value, _serviceSettingsEventsSubscription.Value, _settingsSavedNotifier));

    public UnwantedProductScanSettingsController UnwantedProductScanSettings =>
        Init(new UnwantedProductScanSettingsController(SettingsKind.UnwantedProductScanSettings, Statistics, _serviceManager.Value, _serviceSettingsEventsSubscription.Value, _settingsSavedNotifier));

    /// <summary>
    /// Returns null for the product types tested below, so callers must check the result before
    /// using it.
    /// </summary>
    public AudioVideoDeviceControlSettings AudioVideoDeviceControlSettings
    {
        get
        {
            // Builds the object only when the product is neither of the two tested types. For
            // either of them, no Lazy dependency is resolved by this read.
            if (!_productType.IsKes() && !_productType.IsKsosfs())
            {
                // Receives this manager itself, the only settings object here that does.
                return Init(new AudioVideoDeviceControlSettings(SettingsKind.AudioVideoDeviceControlSettings, Statistics, _taskManager2.Value, _taskConfigurationEventsSubscription.Value,
                    _taskModifiersHolder.Value, this, _settingsSavedNotifier));
            }

            // Init is skipped on this path, so the statistics service never sees this area for
            // these product types.
            return null;
        }
    }

    /// <summary>
    /// Exposed to derived classes and passed only to SafeBankingSettings here.
    /// </summary>
    protected IIdentityProvider IdentityProvider { get; }

    /// <summary>
    /// Common hook for every settings property. The class and ISupportStatistics constraints let
    /// any settings type pass through and come back with its own static type, so property
    /// declarations need no casts.
    /// </summary>
    protected T Init<T>(T settings)
        where T : class, ISupportStatistics
    {
        // The property returns whatever the statistics service returns for the object, not
        // necessarily the instance passed in.
        return Statistics.Init(settings);
    }

    /// <summary>
    /// Builds the enablable compatibility-layer wrapper. The statistics service comes from the
    /// caller, and each property here passes Statistics. The compatibility-layer manager and saved
    /// notifier come from this class's fields. TSettings must derive from EkaStruct so the getter
    /// and setter lambdas can work on the struct's fields.
    /// </summary>
    protected ICompatibilityLayerSettings<TSettings> CreateEnablableCompatibilityLayerSetting<TSettings>(
        SettingsKind settingsKind,
        ISettingsManagerStatisticsService statistics,
        CompatibleSettingsId settingsId,
        Func<TSettings, bool> enabledPropertyGetter,
        Action<TSettings, bool> enabledPropertySetter)
        where TSettings : EkaStruct
    {
        // Resolving the compatibility-layer manager Lazy here means its factory runs on the first
        // read of any compatibility-layer area. The returned wrapper is not registered with
        // statistics here; each calling property wraps it in Init.
        return new EnablableCompatibilitySettings<TSettings>(settingsKind, statistics, _compatibilityLayerSettingsManager.Value, settingsId, enabledPropertyGetter, enabledPropertySetter, _settingsSavedNotifier);
    }
}
