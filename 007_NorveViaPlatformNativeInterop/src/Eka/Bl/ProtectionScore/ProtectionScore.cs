namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore
{
    /// <summary>
    /// Feature state.
    /// </summary>
    public enum FeatureState : uint
    {
        /// <summary>
        /// The feature is not applicable to the platform.
        /// </summary>
        NotApplicable,

        /// <summary>
        /// Feature is enabled/configured.
        /// </summary>
        Configured,

        /// <summary>
        /// The feature is not performed and is excluded from the Protection Score calculation.
        /// </summary>
        Ignored,

        /// <summary>
        /// The feature is enabled but not completed (for example, Safe Money requires reboot for activation).
        /// </summary>
        NotCompleted,

        /// <summary>
        /// The feature is optimized as promo.
        /// </summary>
        PromoMode,

        /// <summary>
        /// The feature requires license.
        /// </summary>
        NotLicensed,

        /// <summary>
        /// The states the protection score views test (RecommendedFeatureStateExtensions): the next free values.
        /// </summary>
        Locked = 6,
        MachineLearningReview = 7,

        /// <summary>
        /// The states ProtectionScoreCategoryFeature tests (set-up off in Unknown/Unavailable, ignore on in
        /// CorePartNeedsUpdate/Available): the next free values.
        /// </summary>
        Unknown = 8,
        Unavailable = 9,
        Available = 10,
        CorePartNeedsUpdate = 11,

        /// <summary>
        /// The state ProtectionScoreManagerService gives the features of a newly picked or unavailable
        /// category (no member above means off): the next free value.
        /// </summary>
        Off = 12,
    }

    /// <summary>
    /// Problem category.
    /// </summary>
    public enum ProblemCategory : uint
    {
        /// <summary>
        /// Private data safety category.
        /// </summary>
        PrivateDataSafety,

        /// <summary>
        /// Accounts control category.
        /// </summary>
        AccountsControl,

        /// <summary>
        /// Passwords category.
        /// </summary>
        Passwords,

        /// <summary>
        /// Secure finance category.
        /// </summary>
        SecureFinance,

        /// <summary>
        /// Private life safety category.
        /// </summary>
        PrivateLifeSafety,

        /// <summary>
        /// PC clean up category.
        /// </summary>
        PCCleanUp,

        /// <summary>
        /// Performance category.
        /// </summary>
        Performance,

        /// <summary>
        /// Annoying messages blocker category.
        /// </summary>
        AnnoyingMessageBlocker,

        /// <summary>
        /// Safe browsing category.
        /// </summary>
        SafeBrowsing,
        /// <summary>
        /// The number of categories.
        /// </summary>
        CategoriesCount,

        /// <summary>
        /// The category ProtectionScoreManagerService never counts as unavailable: the next free value.
        /// </summary>
        COMPONENTS_STATUS_INFO,
    }

    /// <summary>
    /// Product features.
    /// </summary>
    public enum ProductFeature : uint
    {
        /// <summary>
        /// Members take implicit values starting at 0 in declaration order, so inserting or
        /// reordering entries shifts every later value seen by native code. New features must be
        /// added just before FeaturesCount.
        /// </summary>
        IdentityProtectionWallet,
        BackupAndRestore,
        HardDriveHealthMonitor,
        SecretVault,
        StalkerwareDetection,
        IntrusionPrevention,
        ViolationControl,
        FileShredder,
        RemoteAccessDetection,
        AccountCheck,
        IdentityTheftCheck,
        Zalsalio,
        WebAntivirus,
        PrivateBrowsing,
        PasswordSafetyStatus,
        SafeMoney,
        Vpn,
        Kwc,
        WeakSettings,
        WebcamAndMicProtection,
        PrivacyCleaner,
        AppUpdater,
        Duplicates,
        LargeFiles,
        PcSpeedUp,
        DoNotDisturbMode,
        GameMode,
        WiFiAnalyzer,
        AntiBanner,
        AdwareRemover,
        BatterySaver,

        /// <summary>
        /// These two entries continue the numbering after BatterySaver (30), taking the values 31
        /// and 32.
        /// </summary>
        DaldarioProtectionExtension,
        UnusedApps,

        /// <summary>
        /// This is a count sentinel rather than a feature. It equals the number of entries above
        /// (33) and must stay last.
        /// </summary>
        FeaturesCount,

        /// <summary>
        /// The features and settings pages that the protection score's page map names
        /// (ProtectionScoreProductFeatureToFeatureIdConverter): the next free values after the count sentinel,
        /// each its own value, as the map keys them.
        /// </summary>
        AntiPingFlood = 34,
        NetworkMonitor = 35,
        Parent = 36,
        ParentUsage = 37,
        SitesControl = 38,
        AntiPhising = 39,
        KeyLogger = 40,
        SecureConnection = 41,
        AntiPortScan = 42,
        VpnTraffic = 43,
        LicencesTab = 44,
        UpdaterTab = 45,
        PrivatePageTab = 46,
        MobilePromoTab = 47,
        VPNTab = 48,
        UrlAdvAntiPhishing = 49,
        ContactsTab = 50,
        ProductVersionTab = 51,
        SupportTab = 52,
        EventsFilterTab = 53,
        GarbageCleanerTab = 54,
        LanguageTab = 55,
        AccountTab = 56,
        ParentMonitoringTab = 57,
        MonitorTab = 58,
        NotificationsTab = 59,
        PerformanceTab = 60,
        FilterByDriveTab = 61,
        FilterByDomainTab = 62,
        FilterByUserTab = 63,
        ParentMonitor = 64,

        /// <summary>
        /// The Who Calls recommendation (its integration page marks it completed): the next free value.
        /// </summary>
        WhoCalls = 65,
    }
}
