/*
 * Names the settings areas a reset can cover: 38 members numbered 0 to 37 in written order.
 */
namespace NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel
{
    public enum SettingsAggregatedName
    {
        GeneralSettings,
        /// <summary>
        /// The list is flat: only order places sub-lists such as ProtectionScope after
        /// FileAntiVirus, and inserting a member renumbers every later one.
        /// </summary>
        FileAntiVirus,
        ProtectionScope,
        MailAntiVirus,
        AttachmentTypesFilter,
        WebAntiVirus,
        TrustedSites,
        HttpSettings,
        RootInstaller,
        ApplicationControl,
        Applications,
        DoNotTrack,
        Rules,
        Resources,
        IntrusionDetectionSystem,
        SystemWatcher,
        Firewall,
        Networks,
        AntiBanner,
        AllowedURLs,
        BlockedURLs,
        ParentalControl,
        Scan,
        CustomScan,
        CriticalAreaScan,
        VulnerabilitiesScan,
        FullScan,
        ContextScan,
        IntegrityCheck,
        Updater,
        UpdaterSources,
        TrustedZone,
        Threats,
        Excludes,
        TrustedApplications,
        SafeBanking,
        SecureInput,
        BootHypervisor
    }
}
