/*
 * Defines a flat set of string labels in the log namespace, each held in a public static field so
 * callers can pass a label by member name rather than as literal text. Most values repeat their
 * field name exactly, but a few differ in spelling or case, so a search or comparison must use the
 * value and not the member name. All fields but two are writable statics. The nullable directive
 * means the compiler raises no nullability warnings for them.
 */
#nullable disable

namespace NorveVia.UI.Common.Log
{
  /// <summary>
  /// Being static, the class has no instances and holds nothing but these fields; each label is
  /// read as TraceComponents.Name, and the field initializers run once, in declaration order,
  /// before any field is first read.
  /// </summary>
  public static class TraceComponents
  {
    /// <summary>
    /// These are static fields, not const, so a referencing assembly reads the current value at run
    /// time instead of having the literal baked in at compile time; by the same token, any code may
    /// assign a new value, and every later reader sees that replacement rather than the literal
    /// shown here.
    /// </summary>
    public static string HotKey = "HotKey";
    public static string UIStatistics = "UIStatistics";
    public static string Exception = "Exception";
    public static string Balloon = "Balloon";
    public static string VirtualDesktops = "VirtualDesktops";
    public static string Regions = "Regions";
    /// <summary>
    /// The value is the plural "Alerts" while the field is Alert, so text written under this label
    /// reads Alerts.
    /// </summary>
    public static string Alert = "Alerts";
    public static string ParentalControl = "ParentalControl";
    public static string Activation = "Activation";
    public static string JavaScript = "JavaScript";
    public static string Ipm = "Ipm";
    public static string NewsController = "NewsController";
    public static string BrinenoPortal = "BrinenoPortal";
    public static string BrinenoAccount = "BrinenoAccount";
    public static string WebBrowser = "WebBrowser";
    public static string ApplicationControl = "ApplicationControl";
    public static string Threats = "Threats";
    public static string IncompatibleSoftware = "IncompatibleSoftware";
    public static string Migration = "Migration";
    public static string MigrationToFreeTier = "MigrationToFreeTier";
    public static string StartupActions = "StartupActions";
    public static string PasswordProtection = "PasswordProtection";
    public static string NotificationCenter = "NotificationCenter";
    public static string Licensing = "Licensing";
    public static string SafeMoney = "SafeMoney";
    public static string Quarantine = "Quarantine";
    public static string MainWindow = "MainWindow";
    /// <summary>
    /// This is a separate label from MainWindow; the two strings differ, so an exact comparison
    /// treats them as unrelated.
    /// </summary>
    public static string MainWindowSizeChangedContext = "MainWindowSizeChangedContext";
    public static string Know = "Know";
    public static string Scan = "Scan";
    public static string ScanTile = "ScanTile";
    public static string WizardTemplate = "WizardTemplate";
    public static string SilentInstall = "SilentInstall";
    public static string StartProcess = "StartProcess";
    public static string Avz = "Avz";
    public static string FileSystemSecurity = "FileSystemSecurity";
    public static string UrlResolver = "UrlResolver";
    public static string Support = "Support";
    public static string VirtualKeyboard = "VirtualKeyboard";
    public static string Settings = "Settings";
    /// <summary>
    /// SettingsV2, Settings, GeneralSettings and InterfaceSettings are four distinct values; an
    /// exact comparison against one never matches another.
    /// </summary>
    public static string SettingsV2 = "SettingsV2";
    public static string PathBrowserDialog = "PathBrowserDialog";
    public static string Common = "Common";
    public static string Reporting = "Reporting";
    public static string FileAdvisor = "FileAdvisor";
    public static string ApplicationManager = "ApplicationManager";
    public static string ResourceManager = "ResourceManager";
    public static string Eula = "Eula";
    public static string Services = "Services";
    public static string Controls = "Controls";
    public static string Ksn = "Ksn";
    public static string ProcessMonitor = "ProcessMonitor";
    public static string SystemWatcher = "SystemWatcher";
    public static string Updater = "Updater";
    public static string UpdaterSettings = "UpdaterSettings";
    public static string Converters = "Converters";
    public static string Help = "Help";
    public static string Interactivity = "Interactivity";
    public static string PersistentStorage = "PersistentStorage";
    public static string CustomControls = "CustomControls";
    public static string EntryPoint = "EntryPoint";
    public static string Bootstrapping = "Bootstrapping";
    public static string Backup = "Backup";
    public static string Restore = "Restore";
    public static string Encryption = "Encryption";
    /// <summary>
    /// Encryption and its variants here are independent strings, not a hierarchy; nothing links
    /// EncryptionRemovableDrive to Encryption beyond the shared prefix.
    /// </summary>
    public static string EncryptionRemovableDrive = "EncryptionRemovableDrive";
    public static string EncryptionPortable = "EncryptionPortable";
    public static string EncryptedArchive = "EncryptedArchive";
    public static string BackupScanner = "BackupScanner";
    public static string FileSherdder = "FileSherdder";
    public static string ZalsalioInstallation = "ZalsalioInstallation";
    public static string ZalsalioPromo = "ZalsalioPromo";
    public static string UiEventStatistics = "UiEventStatistics";
    public static string InterfaceSettings = "InterfaceSettings";
    public static string PrivacyProtection = "PrivacyProtection";
    public static string TrustedApplications = "TrustedApplications";
    public static string DoNotTrack = "DoNotTrack";
    public static string DbStatistics = "DbStatistics";
    /// <summary>
    /// The value ends in upper-case "AV" while the field ends in "Av", so an ordinal,
    /// case-sensitive comparison of "MailAv" with this value fails.
    /// </summary>
    public static string MailAv = "MailAV";
    public static string Features = "Features";
    public static string Layout = "Layout";
    public static string Certificates = "Certificates";
    /// <summary>
    /// The value "SilentUpgrade" shares nothing with the field name Tfu, so this label appears as
    /// SilentUpgrade wherever it is written out.
    /// </summary>
    public static string Tfu = "SilentUpgrade";
    public static string Performance = "Performance";
    public static string GeneralSettings = "GeneralSettings";
    public static string VpnIntegration = "VpnIntegration";
    public static string SafeKidsIntegration = "SafeKidsIntegration";
    public static string PatchManagement = "PatchManagement";
    public static string Chat = "Chat";
    public static string UcpRegistrationChat = "UcpRegistrationChat";
    public static string Onboarding = "Onboarding";
    public static string Pups = "Pups";
    public static string BlockingApplications = "BlockingApplications";
    public static string SaasStartupScenario = "SaasStartupScenario";
    public static string TrialOrFreeSaasActivation = "TrialOrFreeSaasActivation";
    public static string SaasFeaturesPromo = "SaasFeaturesPromo";
    public static string ChooseLicenseScenario = "ChooseLicenseScenario";
    public static string SmartHomeDeviceMonitor = "SmartHomeDeviceMonitor";
    public static string WiFiAnalyzer = "WiFiAnalyzer";
    public static string WiFiAnalyzerChart = "WiFiAnalyzerChart";
    public static string WeakSettings = "WeakSettings";
    public static string FreeTier = "FreeTier";
    public static string CompromisedAccounts = "CompromisedAccounts";
    public static string CompromisedPhoneNumber = "CompromisedPhoneNumber";
    public static string CompromisedService = "CompromisedService";
    public static string RemoteControlDetection = "RemoteControlDetection";
    public static string EtwPublisher = "EtwPublisher";
    public static string HardDriveMonitor = "HardDriveMonitor";
    public static string Vulnerabilities = "Vulnerabilities";
    public static string AgreementsManager = "AgreementsManager";
    public static string GdprOemAgreementsWizard = "GdprOemAgreementsWizard";
    public static string Profiles = "Profiles";
    public static string NetworkMonitor = "NetworkMonitor";
    public static string NetworkAttackBlocker = "NetworkAttackBlocker";
    public static string HypervisorSupport = "HypervisorSupport";
    public static string TM2Task = "TM2Task";
    public static string PurchaseStatistics = "PurchaseStatistics";
    public static string DebuggingMechanisms = "DebuggingMechanisms";
    public static string UiSkins = "UiSkins";
    public static string KeyboardAuthorization = "KeyboardAuthorization";
    public static string RemediationEngine = "RemediationEngine";
    public static string BehaviourDetection = "BehaviourDetection";
    public static string ExploitPrevention = "ExploitPrevention";
    public static string AdaptiveAnomaliesControl = "AdaptiveAnomaliesControl";
    public static string WebControl = "WebControl";
    public static string DeviceControl = "DeviceControl";
    public static string Amsi = "Amsi";
    public static string CompatibilityLayerSettings = "CompatibilityLayerSettings";
    public static string Screenshotting = "Screenshotting";
    public static string About = "About";
    public static string AgreementSettingsController = "AgreementSettingsController";
    public static string KesKsnSettings = "KesKsnSettings";
    public static string KesKsnAgreementManager = "KesKsnAgreementManager";
    public static string SettingsControl = "SettingsControl";
    public static string Firewall = "Firewall";
    public static string SettingsControlFacade = "SettingsControlFacade";
    public static string PerformanceTools = "PerformanceTools";
    public static string AbTestStatistics = "AbTestStatistics";
    public static string FakeAbControl = "FakeAbControl";
    public static string EnterpriseApplicationControl = "EnterpriseApplicationControl";
    public static string KesEulaAgreement = "KesEulaAgreement";
    public static string KesPolicy = "KesPolicy";
    public static string PatchUpdates = "PatchUpdates";
    public static string AntiBanner = "AntiBanner";
    public static string Actors = "Actors";
    public static string BuyButton = "BuyButton";
    public static string ActionTiles = "ActionTiles";
    public static string Protection = "Protection";
    public static string SellScreen = "SellScreen";
    public static string PremiumSupport = "PremiumSupport";
    public static string SingleSignOn = "SingleSignOn";
    public static string SearchInProduct = "SearchInProduct";
    public static string Marketplace = "Marketplace";
    public static string RegistryTracker = "RegistryTracker";
    public static string ThemeManager = "ThemeManager";
    public static string FileShredderPlugin = "FileShredderPlugin";
    public static string RescueDisk = "RescueDisk";
    public static string WindowsTroubleshotting = "WindowsTroubleshotting";
    public static string LogInspector = "LogInspector";
    public static string SystemIntegrityMonitor = "SystemIntegrityMonitor";
    public static string ActivityDashboard = "ActivityDashboard";
    public static string TileFactoryBase = "TileFactoryBase";
    public static string BrowserPluginsInfoProviderWrapper = "BrowserPluginsInfoProviderWrapper";
    /// <summary>
    /// The value is upper-case "KSVLA" while the field is Ksvla, so a case-sensitive match needs
    /// the upper-case form.
    /// </summary>
    public static string Ksvla = "KSVLA";
    public static string OpenPortsScanner = "OpenPortsScanner";
    public static string IdentityShield = "IdentityShield";
    public static string FeatureAvailableTiersProvider = "FeatureAvailableTiersProvider";
    /// <summary>
    /// Unlike the writable fields around it, this one is readonly, so it cannot be reassigned once
    /// the type is initialized; it is still not const, so callers read it at run time.
    /// </summary>
    public static readonly string PlcTask = "PlcTask";
    public static string PromotableButton = "PromotableButton";
    public static string CheckHosts = "CheckHosts";
    public static string AccountPage = "AccountPage";
    /// <summary>
    /// The value carries an extra suffix, "FocusedModeActivation", so it differs from the field
    /// name and from the Activation label.
    /// </summary>
    public static string FocusedMode = "FocusedModeActivation";
    public static string RetailToSubscriptionProfilePanel = "RetailToSubscriptionProfilePanel";
    /// <summary>
    /// This is the second readonly field; as with PlcTask, its value is fixed once the type is
    /// initialized, unlike the writable labels before and after it.
    /// </summary>
    public static readonly string RemoteServiceConnector = "RemoteServiceConnector";
    public static string SalesPitches = "SalesPitches";
    /// <summary>
    /// It shares a prefix with SalesPitches, but nothing links the two; each is an independent
    /// string.
    /// </summary>
    public static string SalesPitchesLicenseExpireNotification = "SalesPitchesLicenseExpireNotification";
  }
}
