/*
 * Names the kinds of feature card tiles, one member per feature or tool. No member sets a value,
 * so they count up from 0 in declaration order. Inserting or reordering a member shifts every
 * later number.
 */
namespace NorveVia.Platform.UI.Shell.Services.ProductFeatures
{
    public enum FeatureCardTileType
    {
        SpeedUpComputer,
        SpeedUpComputerLaunch,
        PatchManagement,
        DuplicateFiles,
        BigFiles,
        OldPrograms,
        HardDriveHealthMonitor,
        Backup,
        CurrentActivities,
        DontDisturb,
        GameMode,
        SaveEnergy,
        AdwareRemoval,
        AntiBanner,
        CompromisedAccounts,
        DoNotTrack,
        Encryption,
        FileShredder,
        StalkerProtection,
        OtherSpywareProtection,
        PrivacyCleaner,
        PasswordManager,
        PasswordStatistics,
        SafeMoney,
        Vpn,
        WebCamControl,
        WhoCalls,
        DeviceMonitor,
        WiFiAnalyzer,
        VpnForRouters,
        ApplicationControl,
        AiAgentsControl,
        RescueDisk,
        NetworkMonitor,
        ParentalControl,
        Scan,
        Update,
        Firewall,
        WeakSettings,
        WindowsPostinfectionTroubleshooting,
        BrowserExtension, 
        AntiTheft,
        /// <summary>
        /// Protection is the only member with this attribute, so code that reads it can treat this
        /// tile apart from all others.
        /// </summary>
        [ExcludeTileInSearchAttribute]
        Protection,
        CompromisedPhoneNumber,
        CompromisedBankCard,
        Zalsalio,
        PremiumSupport,
        RemoteControlDetection,
        IdentityShield,
        AntiFingerprinting
    }
}
