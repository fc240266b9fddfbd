/*
 * Holds the alias strings used in the Ipm services as compile-time constants. AllAliases lists
 * every constant in declaration order, and PolysemanticAliases holds three of those same entries.
 * The aliases are matched by their string values, not by their constant names, and several values
 * differ from the names they are stored under.
 */
namespace NorveVia.UI.Platform.Ipm.Services
{
    public static class IpmAliases
    {
        /// <summary>
        /// Being const, each value is copied into every assembly that uses it, so changing a value
        /// means rebuilding those assemblies. Most values are lowercase with no separators.
        /// </summary>
        public const string SettingsProtectionAlias = "settingsprotection";
        public const string SettingsScanAlias = "settingsscan";
        public const string SettingsUpdateAlias = "settingsupdate";
        public const string SettingsAdvancedAlias = "settingsadvanced";
        public const string SettingsKsnAlias = "settingsksn";
        public const string SettingsNotificationsAlias = "settingsnotifications";
        public const string SettingsPromoAlias = "settingspromo";
        public const string ApplicationControlAlias = "applicationcontrol";
        public const string ProtectionPageAlias = "protectionpage";
        public const string HddHealthMonitorAlias = "hddhealthmonitor";
        public const string DoNotDisturbAlias = "donotdisturb";
        public const string GameModeAlias = "gamemode";
        public const string DuplicateFilesAlias = "duplicatefiles";
        public const string BigFilesAlias = "bigfiles";
        public const string SpeedUpComputerLaunchAlias = "speedupcomputerlaunch";
        /// <summary>
        /// This value and several others below begin with "show" even though their constant names
        /// do not.
        /// </summary>
        public const string BackupAndRestoreAlias = "showbackupandrestore";
        public const string SoftwareUpdaterAlias = "showsoftwareupdater";
        public const string AntiBannerAlias = "antibanner";
        public const string DoNotTrackAlias = "donottrack";
        public const string CompromisedAccountsAlias = "compromisedaccounts";
        public const string PrivacyCleanerAlias = "privacycleaner";
        public const string WhoCallsAlias = "whocalls";
        public const string PupwareAlias = "pupware";
        public const string PasswordStatisticsAlias = "passwordstatistics";
        public const string SpywareProtectionAlias = "spywareprotection";
        public const string StalkerProtectionAlias = "stalkerprotection";
        public const string SafeMoneyAlias = "showsafemoney";
        public const string EncryptionAlias = "showencryption";
        public const string PrivacyProtectionAlias = "showprivacyprotection";
        public const string VpnIntegrationAlias = "showvpnintegration";
        /// <summary>
        /// The value does not echo the constant name, so anything that looks this alias up must use
        /// the string as written.
        /// </summary>
        public const string ZalsalioIntegrationAlias = "showkpmintegration";
        public const string ScanTasksAlias = "scantasks";
        public const string ZalsalioAlias = "zalsalio";
        public const string RemoteControlDetectionAlias = "remotecontroldetection";
        public const string IdentityTheftCheckAlias = "identitytheftcheck";
        public const string SmartHomeAlias = "smarthome";
        /// <summary>
        /// Keep the value exactly as written; renaming the constant does not change the alias that
        /// is matched.
        /// </summary>
        public const string WiFiAnalyzerAlias = "wifianalizer";
        public const string DeviceMonitorAlias = "devicemonitor";
        public const string DebugAlias = "debug";
        public const string FreeActivateAlias = "freeactivate";
        public const string ExtendProtectionAlias = "extendprotection";
        public const string LicenseManagerAlias = "licensemanager";
        public const string CloudProtectionAlias = "cloudprotection";
        public const string ReportThreatsAlias = "reportthreats";
        public const string MyDaldarioAlias = "showmydaldario";
        public const string SoftwareCleanerAlias = "showsoftwarecleaner";
        public const string ResumeSubscriptionAlias = "resumesubscription";
        public const string BuyAlias = "buy";
        /// <summary>
        /// The value is unrelated to the constant name: UpgradeAlias matches "sellscreen", not
        /// "upgrade".
        /// </summary>
        public const string UpgradeAlias = "sellscreen";
        public const string DownloadFreeProductAlias = "kfainstall";
        public const string TryKisAlias = "trykis";
        public const string UpgradeToKisAlias = "upgradetokis";
        public const string ProviderAlias = "subscriptionprovider";
        public const string EditPaymentMethodAlias = "editpaymentmethod";
        public const string MarketplaceAlias = "marketplace";
        public const string ProtectMoreDevicesAlias = "protectmoredevices";
        /// <summary>
        /// Unlike the others, this value and the next contain capital letters, so any ordinal
        /// comparison must use them with that case.
        /// </summary>
        public const string MarketplaceOfferDetailsAlias = "MarketplaceProductPopup";
        public const string ActivateProductAlias = "ActivateProduct";
        public const string NewsAlias = "news";

        /// <summary>
        /// Contains all 59 constants above, in the same order. The getter returns one shared array
        /// instance, so writing into it changes the list for every caller. A new alias must also be
        /// added here to appear in the list.
        /// </summary>
        public static string[] AllAliases { get; } = new string[]
        {
            SettingsProtectionAlias,
            SettingsScanAlias,
            SettingsUpdateAlias,
            SettingsAdvancedAlias,
            SettingsKsnAlias,
            SettingsNotificationsAlias,
            SettingsPromoAlias,
            ApplicationControlAlias,
            ProtectionPageAlias,
            HddHealthMonitorAlias,
            DoNotDisturbAlias,
            GameModeAlias,
            DuplicateFilesAlias,
            BigFilesAlias,
            SpeedUpComputerLaunchAlias,
            BackupAndRestoreAlias,
            SoftwareUpdaterAlias,
            AntiBannerAlias,
            DoNotTrackAlias,
            CompromisedAccountsAlias,
            PrivacyCleanerAlias,
            WhoCallsAlias,
            PupwareAlias,
            PasswordStatisticsAlias,
            SpywareProtectionAlias,
            StalkerProtectionAlias,
            SafeMoneyAlias,
            EncryptionAlias,
            PrivacyProtectionAlias,
            VpnIntegrationAlias,
            ZalsalioIntegrationAlias,
            ScanTasksAlias,
            ZalsalioAlias,
            RemoteControlDetectionAlias,
            IdentityTheftCheckAlias,
            SmartHomeAlias,
            WiFiAnalyzerAlias,
            DeviceMonitorAlias,
            DebugAlias,
            FreeActivateAlias,
            ExtendProtectionAlias,
            LicenseManagerAlias,
            CloudProtectionAlias,
            ReportThreatsAlias,
            MyDaldarioAlias,
            SoftwareCleanerAlias,
            ResumeSubscriptionAlias,
            BuyAlias,
            UpgradeAlias,
            DownloadFreeProductAlias,
            TryKisAlias,
            UpgradeToKisAlias,
            ProviderAlias,
            EditPaymentMethodAlias,
            MarketplaceAlias,
            ProtectMoreDevicesAlias,
            MarketplaceOfferDetailsAlias,
            ActivateProductAlias,
            NewsAlias
        };

        /// <summary>
        /// Each of these three entries also appears in AllAliases; an alias added here should be
        /// added there too, so that the smaller list stays a subset of the larger one.
        /// </summary>
        public static string[] PolysemanticAliases { get; } = new string[]
        {
            ExtendProtectionAlias,
            SmartHomeAlias,
            DeviceMonitorAlias
        };
    }
}
