/*
 * VSMP-122768
 */

using NorveVia.UI.Core.Statistic;

namespace NorveVia.UI.Core.Shared.Statistics
{
    /// <summary>
    /// None = 0 marks an event with no feature. It is also the default, for example in
    /// IDefaultUiEventStatistics.
    /// </summary>
    public enum UiStatisticsFeature
    {
        None,
        NotificationAndProtection,
        Marketplace,
        PaidFeaturesPromo,
        HardDriveHealthMonitor,
        Backup,
        CurrentActivity,
        DndMode,
        GameMode,
        BatterySaver,
        Vpn,
        CompromisedAccounts,
        CompromisedPhoneNumber,
        DoNotTrack,
        AntiFingerprinting,
        BbIntegrationWithZalsalio,
        SafeMoney,
        WebCamMicProtection,
        StalkerWare,
        AntiBanner,
        AdwareRemover,
        SecretVault,
        FileShredder,
        PrivacyCleaner,
        PerfTool,
        UiCommon,
        Protection,
        Bases,
        IntrusionPrevention,
        WeakSettings,

        /// <summary>
        /// The attribute supplies the reported name "NHDP feature" in place of the member name.
        /// </summary>
        [UiStatisticsFeatureName("NHDP feature")]
        Nhdp,
        WiFiAnalyzer,
        Firewall,
        NetworkMonitor,
        RescueDisk,
        WindowsTroubleshotting,
        MainWindow,
        MainWindowSize,
        Account,
        RemoteControlDetection,
        Timeline,
        WhoCallsPromo,
        PcResourceConsumption,
        PremiumSupport,
        BrowserExtensions,
        AntiTheft,
        Search,
        ViolationPrevention,
        MidTermUpgrade,
        IdentityShield,
        Ipm,
        Recommendations,
        ExtendLicense,
        RetailToSubscription,
        Support,
        ContextualPromotionV2,
        ConnectedDevices,
        TotalScan,
        ScamProtection,
        RouterVPN,
        AIAppControl,
    }
}
