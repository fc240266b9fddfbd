/*
 * Identifies product pages and tools, running from scanning and updating through settings pages to
 * further tools. No values are given, so Scan is 0 and each member is one more than the one before
 * it, ending with Custom as 58.
 */
namespace NorveVia.Kis.UI.Services
{
    /// <summary>
    /// Values are implicit, so inserting or reordering a member renumbers every member after it and
    /// changes the meaning of any numeric value already stored or compared.
    /// </summary>
    public enum ProductComponent
    {
        Scan              ,

        Updater           ,

        Reports           ,

        SafeBanking       ,

        ParentalControl   ,

        ProgramsActivity  ,

        NetworkMonitoring ,

        VirtualKeyboard   ,

        Quarantine        ,

        AdvancedTools     ,

        Tools             ,

        Upgrade           ,

        Downgrade         ,

        Support           ,

        About             ,

        LicenseManager    ,

        CloudProtection   ,

        VulnerabilitiesScan  ,

        RescueDisk        ,

        SystemRecovery    ,

        ActivityClean     ,

        IeTweak           ,

        /// <summary>
        /// ScanSettings is 22; it and the members through ProtectedInputSettings, 50, carry
        /// settings names.
        /// </summary>
        ScanSettings      ,

        FullScanSettings  ,

        CriticalScanSettings  ,

        CustomScanSettings,

        VulnerabilitiesScanSettings  ,

        UpdaterSettings      ,

        ProtectionSettings,    

        FileMonitoringSettings  ,

        MailMonitoringSettings,

        WebMonitoringSettings      ,

        SystemWatcherSettings ,

        ThreatsAndExceptionsSettings  ,

        SelfProtectionSettings ,

        BatterySettings    ,

        CompatibilitySettings    ,

        TrafficSettings  ,

        NotificationsSettings  ,

        ReportsSettings    ,

        FeedbackSettings ,

        GamingProfileSettings  ,

        AppearanceSetting  ,

        ManageSettings  ,

        SafeBankingSettings    ,

        HipsTaskSettings  ,

        FirewallSettings  ,

        IdsSettings  ,

        AdBlockerSettings  ,

        ParentalControlSettings  ,

        ProtectedInputSettings  ,

        /// <summary>
        /// Rollback is 51; from here to Custom the members again lack the Settings suffix.
        /// </summary>
        Rollback          ,

        Backup            ,

        Encryption        ,

        FileShredder      ,

        UcpNetwork        ,

        PasswordManager   ,

        TryPure ,

        Custom
    }
}
