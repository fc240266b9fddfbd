/*
 * Defines a flat set of named string constants in one static class, so code can refer to each
 * value through a member instead of repeating the text. Most values come from nameof, so each
 * equals its own identifier exactly, including case and spelling. Three members instead hold a
 * literal that differs from their name. Because the members are const, C# copies their values into
 * every compiled caller, so a changed value reaches other assemblies only after they are rebuilt.
 * Under ordinal comparison no two values in the class are equal.
 */
namespace NorveVia.UI.Common.Log
{
    /// <summary>
    /// The class is static and holds only constants, so it is never instantiated and carries no
    /// state. Reading any member has no side effects and needs no setup or call order.
    /// </summary>
    public static class TraceComponents
    {
        /// <summary>
        /// nameof yields the member's simple name as written, here "About". Renaming a member with
        /// a refactoring tool therefore changes the string it stands for, and any stored or
        /// compared text that relied on the old value stops matching.
        /// </summary>
        public const string About = nameof(About);
        public const string AbTestStatistics = nameof(AbTestStatistics);
        public const string AccountPage = nameof(AccountPage);
        public const string ActionTiles = nameof(ActionTiles);
        public const string Activation = nameof(Activation);
        public const string ActivityDashboard = nameof(ActivityDashboard);
        public const string Actors = nameof(Actors);
        public const string AdaptiveAnomaliesControl = nameof(AdaptiveAnomaliesControl);
        public const string AgreementSettingsController = nameof(AgreementSettingsController);
        public const string AgreementsManager = nameof(AgreementsManager);
        public const string Alert = nameof(Alert);
        public const string Amsi = nameof(Amsi);
        public const string AntiBanner = nameof(AntiBanner);
        public const string ApplicationControl = nameof(ApplicationControl);
        public const string ApplicationManager = nameof(ApplicationManager);
        public const string Avz = nameof(Avz);
        public const string Backup = nameof(Backup);
        public const string BackupScanner = nameof(BackupScanner);
        public const string Balloon = nameof(Balloon);
        public const string BehaviourDetection = nameof(BehaviourDetection);
        public const string BlockingApplications = nameof(BlockingApplications);
        public const string Bootstrapping = nameof(Bootstrapping);
        public const string BrowserPluginsInfoProviderWrapper = nameof(BrowserPluginsInfoProviderWrapper);
        public const string BuyButton = nameof(BuyButton);
        public const string Certificates = nameof(Certificates);
        public const string Chat = nameof(Chat);
        public const string CheckHosts = nameof(CheckHosts);
        public const string ChooseLicenseScenario = nameof(ChooseLicenseScenario);
        /// <summary>
        /// Inside this class, nameof(Common) resolves to this member rather than to any namespace
        /// of the same name. The result is the plain text "Common" with no prefix.
        /// </summary>
        public const string Common = nameof(Common);
        public const string CompatibilityLayerSettings = nameof(CompatibilityLayerSettings);
        public const string CompromisedAccounts = nameof(CompromisedAccounts);
        public const string CompromisedBankCard = nameof(CompromisedBankCard);
        public const string CompromisedPhoneNumber = nameof(CompromisedPhoneNumber);
        public const string CompromisedService = nameof(CompromisedService);
        public const string Controls = nameof(Controls);
        public const string Converters = nameof(Converters);
        public const string CustomControls = nameof(CustomControls);
        public const string DbStatistics = nameof(DbStatistics);
        public const string DebuggingMechanisms = nameof(DebuggingMechanisms);
        public const string DeviceControl = nameof(DeviceControl);
        public const string DoNotTrack = nameof(DoNotTrack);
        public const string EncryptedArchive = nameof(EncryptedArchive);
        public const string Encryption = nameof(Encryption);
        public const string EncryptionPortable = nameof(EncryptionPortable);
        public const string EncryptionRemovableDrive = nameof(EncryptionRemovableDrive);
        public const string EnterpriseApplicationControl = nameof(EnterpriseApplicationControl);
        public const string EntryPoint = nameof(EntryPoint);
        public const string EtwPublisher = nameof(EtwPublisher);
        public const string Eula = nameof(Eula);
        /// <summary>
        /// Here too the name resolves to this member first. nameof does not evaluate anything, so
        /// the constant does not refer to itself, and its value is simply "Exception".
        /// </summary>
        public const string Exception = nameof(Exception);
        public const string ExploitPrevention = nameof(ExploitPrevention);
        public const string FakeAbControl = nameof(FakeAbControl);
        public const string FeatureAvailableTiersProvider = nameof(FeatureAvailableTiersProvider);
        public const string Features = nameof(Features);
        public const string FileAdvisor = nameof(FileAdvisor);
        /// <summary>
        /// The value is exactly "FileSherdder", spelled as the identifier. It is a different string
        /// from the one on the next line, so code matching either must use the exact member it
        /// means.
        /// </summary>
        public const string FileSherdder = nameof(FileSherdder);
        public const string FileShredderPlugin = nameof(FileShredderPlugin);
        public const string FileSystemSecurity = nameof(FileSystemSecurity);
        public const string Firewall = nameof(Firewall);
        /// <summary>
        /// Unlike the nameof members, this value is the literal "FocusedModeActivation", which is
        /// longer than the member name. Renaming the member leaves the string unchanged, and a text
        /// search for "FocusedMode" alone also finds every place that uses the longer value.
        /// </summary>
        public const string FocusedMode = "FocusedModeActivation";
        public const string FreeTier = nameof(FreeTier);
        public const string GdprOemAgreementsWizard = nameof(GdprOemAgreementsWizard);
        public const string GeneralSettings = nameof(GeneralSettings);
        public const string HardDriveMonitor = nameof(HardDriveMonitor);
        public const string Help = nameof(Help);
        public const string HotKey = nameof(HotKey);
        public const string HypervisorSupport = nameof(HypervisorSupport);
        public const string IdentityShield = nameof(IdentityShield);
        public const string IncompatibleSoftware = nameof(IncompatibleSoftware);
        public const string Info = nameof(Info);
        public const string Interactivity = nameof(Interactivity);
        public const string InterfaceSettings = nameof(InterfaceSettings);
        public const string Ipm = nameof(Ipm);
        public const string JavaScript = nameof(JavaScript);
        public const string KesEulaAgreement = nameof(KesEulaAgreement);
        public const string KesKsnAgreementManager = nameof(KesKsnAgreementManager);
        public const string KesKsnSettings = nameof(KesKsnSettings);
        public const string KesPolicy = nameof(KesPolicy);
        public const string KeyboardAuthorization = nameof(KeyboardAuthorization);
        public const string Know = nameof(Know);
        public const string BrinenoAccount = nameof(BrinenoAccount);
        public const string BrinenoPortal = nameof(BrinenoPortal);
        public const string ZalsalioInstallation = nameof(ZalsalioInstallation);
        public const string ZalsalioPassKeySetup = nameof(ZalsalioPassKeySetup);
        public const string ZalsalioPromo = nameof(ZalsalioPromo);
        public const string Ksn = nameof(Ksn);
        /// <summary>
        /// The literal is all upper case, "KSVLA", while the identifier is mixed case. An ordinal
        /// comparison with nameof(Ksvla) would therefore fail, so compare against the member's
        /// value, not its name.
        /// </summary>
        public const string Ksvla = "KSVLA";
        public const string Layout = nameof(Layout);
        public const string Licensing = nameof(Licensing);
        public const string LogInspector = nameof(LogInspector);
        public const string MailAv = nameof(MailAv);
        public const string MainWindow = nameof(MainWindow);
        public const string MainWindowSizeChangedContext = nameof(MainWindowSizeChangedContext);
        public const string Marketplace = nameof(Marketplace);
        public const string Mdr = nameof(Mdr);
        public const string Migration = nameof(Migration);
        public const string MigrationToFreeTier = nameof(MigrationToFreeTier);
        public const string NetworkAttackBlocker = nameof(NetworkAttackBlocker);
        public const string NetworkMonitor = nameof(NetworkMonitor);
        public const string NewsController = nameof(NewsController);
        public const string NotificationCenter = nameof(NotificationCenter);
        public const string Onboarding = nameof(Onboarding);
        public const string OpenPortsScanner = nameof(OpenPortsScanner);
        public const string ParentalControl = nameof(ParentalControl);
        public const string PasswordProtection = nameof(PasswordProtection);
        public const string PatchManagement = nameof(PatchManagement);
        public const string PatchUpdates = nameof(PatchUpdates);
        public const string PathBrowserDialog = nameof(PathBrowserDialog);
        public const string Performance = nameof(Performance);
        public const string PerformanceTools = nameof(PerformanceTools);
        public const string PersistentStorage = nameof(PersistentStorage);
        public const string PlcTask = nameof(PlcTask);
        public const string PremiumSupport = nameof(PremiumSupport);
        public const string PrivacyProtection = nameof(PrivacyProtection);
        public const string ProcessMonitor = nameof(ProcessMonitor);
        public const string Profiles = nameof(Profiles);
        public const string PromotableButton = nameof(PromotableButton);
        public const string Protection = nameof(Protection);
        public const string ProtectionScore = nameof(ProtectionScore);
        public const string Pups = nameof(Pups);
        public const string PurchaseStatistics = nameof(PurchaseStatistics);
        public const string Quarantine = nameof(Quarantine);
        public const string Regions = nameof(Regions);
        public const string RegistryTracker = nameof(RegistryTracker);
        public const string RemediationEngine = nameof(RemediationEngine);
        public const string RemoteControlDetection = nameof(RemoteControlDetection);
        public const string RemoteServiceConnector = nameof(RemoteServiceConnector);
        public const string Reporting = nameof(Reporting);
        public const string RescueDisk = nameof(RescueDisk);
        public const string ResourceManager = nameof(ResourceManager);
        public const string Restore = nameof(Restore);
        public const string RetailToSubscriptionProfilePanel = nameof(RetailToSubscriptionProfilePanel);
        public const string SaasFeaturesPromo = nameof(SaasFeaturesPromo);
        public const string SaasStartupScenario = nameof(SaasStartupScenario);
        public const string SafeKidsIntegration = nameof(SafeKidsIntegration);
        public const string SafeMoney = nameof(SafeMoney);
        public const string SalesPitches = nameof(SalesPitches);
        public const string SalesPitchesLicenseExpireNotification = nameof(SalesPitchesLicenseExpireNotification);
        public const string Scan = nameof(Scan);
        public const string ScanTile = nameof(ScanTile);
        public const string Screenshotting = nameof(Screenshotting);
        public const string SearchInProduct = nameof(SearchInProduct);
        public const string Services = nameof(Services);
        public const string Settings = nameof(Settings);
        public const string SettingsControl = nameof(SettingsControl);
        public const string SettingsControlFacade = nameof(SettingsControlFacade);
        public const string SettingsV2 = nameof(SettingsV2);
        public const string SilentInstall = nameof(SilentInstall);
        public const string SingleSignOn = nameof(SingleSignOn);
        public const string SmartHomeDeviceMonitor = nameof(SmartHomeDeviceMonitor);
        public const string StartProcess = nameof(StartProcess);
        public const string StartupActions = nameof(StartupActions);
        public const string Support = nameof(Support);
        public const string SystemIntegrityMonitor = nameof(SystemIntegrityMonitor);
        public const string SystemWatcher = nameof(SystemWatcher);
        /// <summary>
        /// The value "SilentUpgrade" shares no text with the member name. Code matching on the
        /// string must look for "SilentUpgrade", and renaming the member has no effect on it.
        /// </summary>
        public const string Tfu = "SilentUpgrade";
        public const string ThemeManager = nameof(ThemeManager);
        public const string Threats = nameof(Threats);
        public const string TileFactoryBase = nameof(TileFactoryBase);
        public const string TotalScan = nameof(TotalScan);
        /// <summary>
        /// nameof keeps the digit and the upper-case letters as written, giving "TM2Task".
        /// </summary>
        public const string TM2Task = nameof(TM2Task);
        public const string TrialOrFreeSaasActivation = nameof(TrialOrFreeSaasActivation);
        public const string TrustedApplications = nameof(TrustedApplications);
        public const string UcpRegistrationChat = nameof(UcpRegistrationChat);
        public const string UiEventStatistics = nameof(UiEventStatistics);
        public const string UiSkins = nameof(UiSkins);
        /// <summary>
        /// The value is "UIStatistics" with a capital I. Under ordinal comparison it differs from
        /// the "Ui" prefix used by UiEventStatistics and UiSkins, so the casing of each member must
        /// be kept as it is.
        /// </summary>
        public const string UIStatistics = nameof(UIStatistics);
        public const string Updater = nameof(Updater);
        public const string UpdaterSettings = nameof(UpdaterSettings);
        public const string UrlResolver = nameof(UrlResolver);
        public const string VirtualDesktops = nameof(VirtualDesktops);
        public const string VirtualKeyboard = nameof(VirtualKeyboard);
        public const string VpnIntegration = nameof(VpnIntegration);
        public const string Vulnerabilities = nameof(Vulnerabilities);
        public const string WeakSettings = nameof(WeakSettings);
        public const string WebBrowser = nameof(WebBrowser);
        public const string WebControl = nameof(WebControl);
        public const string WiFiAnalyzer = nameof(WiFiAnalyzer);
        public const string WiFiAnalyzerChart = nameof(WiFiAnalyzerChart);
        /// <summary>
        /// The value keeps the identifier's spelling exactly, "WindowsTroubleshotting", so changing
        /// the member name changes this string as well.
        /// </summary>
        public const string WindowsTroubleshotting = nameof(WindowsTroubleshotting);
        public const string WizardTemplate = nameof(WizardTemplate);
        public const string Webcam = nameof(Webcam);

        /// <summary>
        /// These five entries sit after a blank line, outside the alphabetical run above. A
        /// member's position in the file has no effect on its value; only the nameof result
        /// matters.
        /// </summary>
        public const string Navigation = nameof(Navigation);
        public const string AntiFingerprinting = nameof(AntiFingerprinting);
        public const string ScamProtection = nameof(ScamProtection);
        public const string AntiTheft = nameof(AntiTheft);
        /// <summary>
        /// The value is "RaVpn", matching the identifier's mixed case letter for letter.
        /// </summary>
        public const string RaVpn = nameof(RaVpn);
    }
}
