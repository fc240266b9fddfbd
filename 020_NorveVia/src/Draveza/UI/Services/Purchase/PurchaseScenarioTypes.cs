/*
 * Defines the string identifiers that name purchase scenarios, and the lookups that choose one for
 * a feature, a promo type, a feature tile or a product type. The constants are grouped by where a
 * purchase is offered. Some values equal their constant's name and others are dotted paths. Five
 * private frozen dictionaries are filled once during static initialization and are only read
 * afterwards by the public methods. The promo-alert lookups fall back to a name built from the
 * FeatureId. The Create methods either ask a PurchaseScenarioHolder for a scenario and attach a
 * view tag, or return EmptyPurchaseScenario.Instance. The matching Get methods throw
 * UnexpectedValueException instead.
 */
using System.Collections.Frozen;
using System.Collections.Generic;
using static System.ValueTuple;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Purchase;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.Kis.UI.Services.Purchase
{
    /// <summary>
    /// Static class with no instance state; the only shared data are the frozen maps below, which
    /// are read-only once initialized, so every method here is a pure lookup or string build.
    /// </summary>
    public static class PurchaseScenarioTypes
    {
        #region Predefined customizable scenario types

        /// <summary>
        /// These are const fields, so their values are compiled into every caller; changing a
        /// string here takes effect in another assembly only once that assembly is rebuilt.
        /// </summary>
        public const string SilentInstall = "SilentInstall";
        public const string WelcomeTourPage = "WelcomeTourPage";
        public const string MessageBoxLicenseNotification = "MessageBoxLicenseNotification";
        public const string BalloonLicenseNotification = "BalloonLicenseNotification";
        public const string EndOfLicense = "EndOfLicense";
        public const string ApplicationButtonSettingsMainWindow = "ApplicationButtonSettingsMainWindow";
        public const string ApplicationButtonSettingsLicenseManager = "ApplicationButtonSettingsLicenseManager";
        public const string PromoSettingsWindow = "PromoSettingsWindow";
        public const string PromoMoreToolsWindow = "PromoMoreToolsWindow";
        public const string LicenseManagerLicenseNotification = "LicenseManagerLicenseNotification";
        public const string LicenseManagerUpgradeProtection = "LicenseManagerUpgradeProtection";
        public const string ActivationCodeInputWindow = "ActivationCodeInputWindow";
        public const string UPAO = "UPAO";

        public const string AccountCheckMainWindowNewAccountCheck = "AccountCheckMainWindowNewAccountCheck";
        public const string AccountCheckMainWindowCheckHistoricalAccountData = "AccountCheckMainWindowCheckHistoricalAccountData";
        public const string AccountCheckMainWindowShowHistoricalAccountData = "AccountCheckMainWindowShowHistoricalAccountData";
        public const string AccountCheckPromoBalloonShowHistoricalAccountDataLeak = "AccountCheckPromoBalloonShowHistoricalAccountDataLeak";
        public const string AccountCheckPromoBalloonAccountCheck = "AccountCheckPromoBalloonAccountCheck";

        public const string MidTermUpgradeNotification = "MidTermUpgradeNotification";
        public const string MidTermUpgradeMainWindowPromoBanner = "MidTermUpgradeMainWindowPromoBanner";
        public const string MidTermUpgradeLicenseManagerPromoBanner = "MidTermUpgradeLicenseManagerPromoBanner";

        #endregion Predefined customizable scenario types

        #region Promo alert dependent scenario types

        /// <summary>
        /// These sixteen strings are what the two promo-alert lookups return for the four features
        /// held in their maps; for example, Speedup yields "PCSpeedUpPromoAlertTryTrialButton"
        /// rather than a name built from the enum value.
        /// </summary>
        public const string PCSpeedUpPromoAlertTryTrialButton = "PCSpeedUpPromoAlertTryTrialButton";
        public const string PCSpeedUpPromoAlertHowItWorksButtonTryTrial = "PCSpeedUpPromoAlertHowItWorksButtonTryTrial";
        public const string PCSpeedUpPromoAlertUpgradeProtectionButton = "PCSpeedUpPromoAlertUpgradeProtectionButton";
        public const string PCSpeedUpPromoAlertHowItWorksButtonUpgrade = "PCSpeedUpPromoAlertHowItWorksButtonUpgrade";

        public const string DuplicatesPromoAlertTryTrialButton = "DuplicatesPromoAlertTryTrialButton";
        public const string DuplicatesPromoAlertHowItWorksButtonTryTrial = "DuplicatesPromoAlertHowItWorksButtonTryTrial";
        public const string DuplicatesPromoAlertUpgradeProtectionButton = "DuplicatesPromoAlertUpgradeProtectionButton";
        public const string DuplicatesPromoAlertHowItWorksButtonUpgrade = "DuplicatesPromoAlertHowItWorksButtonUpgrade";

        public const string LargeFilesPromoAlertTryTrialButton = "LargeFilesPromoAlertTryTrialButton";
        public const string LargeFilesPromoAlertHowItWorksButtonTryTrial = "LargeFilesPromoAlertHowItWorksButtonTryTrial";
        public const string LargeFilesPromoAlertUpgradeProtectionButton = "LargeFilesPromoAlertUpgradeProtectionButton";
        public const string LargeFilesPromoAlertHowItWorksButtonUpgrade = "LargeFilesPromoAlertHowItWorksButtonUpgrade";

        public const string PrivacyCleanerPromoAlertTryTrialButton = "PrivacyCleanerPromoAlertTryTrialButton";
        public const string PrivacyCleanerPromoAlertHowItWorksButtonTryTrial = "PrivacyCleanerPromoAlertHowItWorksButtonTryTrial";
        public const string PrivacyCleanerPromoAlertUpgradeProtectionButton = "PrivacyCleanerPromoAlertUpgradeProtectionButton";
        public const string PrivacyCleanerPromoAlertHowItWorksButtonUpgrade = "PrivacyCleanerPromoAlertHowItWorksButtonUpgrade";

        #endregion Promo alert dependent scenario types

        #region Any feature dependent scenario types

        /// <summary>
        /// Values declared with nameof equal the identifier, so renaming one of these constants
        /// also changes the scenario string it produces. The three category-level buttons
        /// (Security, Privacy, Performance) are reached through the promo-type map, and the
        /// per-feature buttons through the feature-tile map.
        /// </summary>
        public const string SecurityUpgradeProtectionButton = "SecurityUpgradeProtectionButton";
        public const string SecurityIntrusionPreventionUpgradeProtectionButton = nameof(SecurityIntrusionPreventionUpgradeProtectionButton);
        public const string SecurityFirewallUpgradeProtectionButton = nameof(SecurityFirewallUpgradeProtectionButton);
        public const string SecuritySmartHomeUpgradeProtectionButton = nameof(SecuritySmartHomeUpgradeProtectionButton);
        public const string SecurityNetworkMonitorUpgradeProtectionButton = nameof(SecurityNetworkMonitorUpgradeProtectionButton);

        public const string PrivacyUpgradeProtectionButton = "PrivacyUpgradeProtectionButton";
        public const string PrivacyPrivateBrowsingUpgradeProtectionButton = nameof(PrivacyPrivateBrowsingUpgradeProtectionButton);
        public const string PrivacySafeMoneyUpgradeProtectionButton = nameof(PrivacySafeMoneyUpgradeProtectionButton);
        public const string PrivacyWebcamUpgradeProtectionButton = nameof(PrivacyWebcamUpgradeProtectionButton);
        public const string PrivacyPasswordCheckUpgradeProtectionButton = nameof(PrivacyPasswordCheckUpgradeProtectionButton);
        public const string PrivacyPasswordManagerUpgradeProtectionButton = nameof(PrivacyPasswordManagerUpgradeProtectionButton);
        public const string PrivacyAntiBannerUpgradeProtectionButton = nameof(PrivacyAntiBannerUpgradeProtectionButton);
        public const string PrivacySecretVaultUpgradeProtectionButton = nameof(PrivacySecretVaultUpgradeProtectionButton);
        public const string PrivacyFileShredderUpgradeProtectionButton = nameof(PrivacyFileShredderUpgradeProtectionButton);
        public const string PrivacyDaldarioVPNUpgradeProtectionButton = nameof(PrivacyDaldarioVPNUpgradeProtectionButton);

        public const string PerformanceUpgradeProtectionButton = "PerformanceUpgradeProtectionButton";
        public const string PerformanceQuickStartUpUpgradeProtectionButton = nameof(PerformanceQuickStartUpUpgradeProtectionButton);
        public const string PerformanceAppUpdaterUpgradeProtectionButton = nameof(PerformanceAppUpdaterUpgradeProtectionButton);
        public const string PerformanceUnusedAppsUpgradeProtectionButton = nameof(PerformanceUnusedAppsUpgradeProtectionButton);
        public const string PerformanceHDHealthMonitorUpgradeProtectionButton = nameof(PerformanceHDHealthMonitorUpgradeProtectionButton);
        public const string PerformanceBackupUpgradeProtectionButton = nameof(PerformanceBackupUpgradeProtectionButton);
        public const string PerformanceCurrentActivityUpgradeProtectionButton = nameof(PerformanceCurrentActivityUpgradeProtectionButton);
        #endregion

        #region Upsell scenario types

        /// <summary>
        /// Each identifier without the SellScreen suffix is paired with the one after it: the
        /// mid-term methods return the first of a pair for the free product, and
        /// GetSellScreenScenario turns it into the second.
        /// </summary>
        public const string UpsellFromFreeNotification = "UpsellFromFreeNotification";
        public const string UpsellFromFreeNotificationSellScreen = "UpsellFromFreeNotificationSellScreen";
        public const string UpsellFromFreeMainWindowPromoBanner = "UpsellFromFreeMainWindowPromoBanner";
        public const string UpsellFromFreeMainWindowPromoBannerSellScreen = "UpsellFromFreeMainWindowPromoBannerSellScreen";
        public const string UpsellFromFreeLicenseManagerPromoBanner = "UpsellFromFreeLicenseManagerPromoBanner";
        public const string UpsellFromFreeLicenseManagerPromoBannerSellScreen = "UpsellFromFreeLicenseManagerPromoBannerSellScreen";

        #endregion Upsell scenario types

        #region ExtendLicense scenario types

        /// <summary>
        /// Here the string values are dotted paths that differ from the constant names, so
        /// searching the code for a logged value will not find the constant by its name.
        /// </summary>
        public const string DashboardShareLicenseExtendedOffer = "MainWindow.ExtendOffer";
        public const string AccountShareLicenseExtendedOffer = "Profile.ExtendOffer";
        public const string NoSlotsLicenseExtendedOffer = "Chat.NoSlotsMessage.ExtendOffer";
        public const string ChooseLicenseExtendedOffer = "Chat.ChooseLicenseMessage.ExtendOffer";

        #endregion ExtendLicense scenario types

        #region Retail to subscription dialog

        public const string RetailtoSubscriptionOptionalFRW = "RetailtoSubscription.Optional.FRW";
        public const string RetailtoSubscriptionOptionalProfile = "RetailtoSubscription.Optional.Profile";
        public const string RetailtoSubscriptionMandatoryFRW = "RetailtoSubscription.Mandatory.FRW";
        #endregion

        #region Recommendations
        public const string RecommendationAction = "Recommendation.Action";
        public const string RecommendationPromoPageAction = "Recommendation.PromoPage.Action";
        #endregion

        #region StartupPromo history tracking

        public const string TrialOptOutStartupPromoFRW = "TrialOptOut.FRW";

        #endregion StartupPromo history tracking

        #region IPMToast Actions

        /// <summary>
        /// Both share-protection notification buttons use the same dotted prefix and differ only in
        /// their final segment.
        /// </summary>
        public const string SidebarCustomButton = "Sidebar.CustomButton";

        public const string PremiumShareLicenseNotificationButton = "Sidebar.ShareProtection.ModalWindow.ExtendOffer";

        public const string FreeShareLicenseNotificationButton = "Sidebar.ShareProtection.ModalWindow.SellScreen";

        #endregion

        #region new features scenarios

        /// <summary>
        /// Returned only by CreateExtendProtectionScenarioForTotalScanFeatureTile, through the
        /// total-scan map below.
        /// </summary>
        public const string TotalScanAppUpdaterUpgradeProtectionButton = nameof(TotalScanAppUpdaterUpgradeProtectionButton);
        public const string TotalScanUnUsedAppUpgradeProtectionButton = nameof(TotalScanUnUsedAppUpgradeProtectionButton);
        public const string TotalScanSHDPUpgradeProtectionButton = nameof(TotalScanSHDPUpgradeProtectionButton);

        #endregion new features scenarios

        #region PassKeyPromoScenario type
        public const string PassKeyPromoAlertWebsiteLead = "PassKeyPromoAlert_websitelead";

        public const string PassKeyPromoAlertUserLead = "PassKeyPromoAlert_userlead";
        public const string CustomIpmToast = "IPMToast.Action";
        #endregion PassKeyPromoScenario type


        public const string ShareLicenseLink = "Profile.ShareProtection.ShowLink";
        public const string ShareLicenseLinkUpdate = "Profile.ShareProtection.UpdateLink";

        #region Assistive mapping methods

        /// <summary>
        /// Keyed by feature plus the how-it-works flag: four features times two flag values gives
        /// eight entries. A feature missing from this map does not throw;
        /// GetPromoAlertUpgradeProtectionButtonScenario builds a fallback name instead.
        /// </summary>
        private static readonly FrozenDictionary<(FeatureId featureId, bool howItWorks), string> _nonDirectFeatureToUpgradeScenarioMap =
            new Dictionary<(FeatureId featureId, bool howItWorks), string>
            {
                { (FeatureId.Speedup, howItWorks: false), PCSpeedUpPromoAlertUpgradeProtectionButton },
                { (FeatureId.LargeFilesCleaner, howItWorks: false), LargeFilesPromoAlertUpgradeProtectionButton },
                { (FeatureId.DuplicatesCleaner, howItWorks: false), DuplicatesPromoAlertUpgradeProtectionButton },
                { (FeatureId.PrivacyCleaner, howItWorks: false), PrivacyCleanerPromoAlertUpgradeProtectionButton },

                { (FeatureId.Speedup, howItWorks: true), PCSpeedUpPromoAlertHowItWorksButtonUpgrade },
                { (FeatureId.LargeFilesCleaner, howItWorks: true), LargeFilesPromoAlertHowItWorksButtonUpgrade },
                { (FeatureId.DuplicatesCleaner, howItWorks: true), DuplicatesPromoAlertHowItWorksButtonUpgrade },
                { (FeatureId.PrivacyCleaner, howItWorks: true), PrivacyCleanerPromoAlertHowItWorksButtonUpgrade }
            }.ToFrozenDictionary();

        /// <summary>
        /// Same shape as the upgrade map, with eight entries for the same four features, but it
        /// yields the try-trial identifiers; it is read only by
        /// GetPromoAlertTryTrialButtonScenario.
        /// </summary>
        private static readonly FrozenDictionary<(FeatureId featureId, bool howItWorks), string> _nonDirectFeatureToTrialScenarioMap =
            new Dictionary<(FeatureId featureId, bool howItWorks), string>
            {
                { (FeatureId.Speedup, howItWorks: false), PCSpeedUpPromoAlertTryTrialButton },
                { (FeatureId.LargeFilesCleaner, howItWorks: false), LargeFilesPromoAlertTryTrialButton },
                { (FeatureId.DuplicatesCleaner, howItWorks: false), DuplicatesPromoAlertTryTrialButton },
                { (FeatureId.PrivacyCleaner, howItWorks: false), PrivacyCleanerPromoAlertTryTrialButton },

                { (FeatureId.Speedup, howItWorks: true), PCSpeedUpPromoAlertHowItWorksButtonTryTrial },
                { (FeatureId.LargeFilesCleaner, howItWorks: true), LargeFilesPromoAlertHowItWorksButtonTryTrial },
                { (FeatureId.DuplicatesCleaner, howItWorks: true), DuplicatesPromoAlertHowItWorksButtonTryTrial },
                { (FeatureId.PrivacyCleaner, howItWorks: true), PrivacyCleanerPromoAlertHowItWorksButtonTryTrial }
            }.ToFrozenDictionary();

        /// <summary>
        /// Three promo types, each paired with a category-level scenario and the view tag of its
        /// page. Both methods that take an ExtendProtectionPromoType read this map, so adding an
        /// entry here enables both of them together.
        /// </summary>
        private static readonly FrozenDictionary<ExtendProtectionPromoType, (string scenario, string viewTag)> _promoTypeToUpgradePromoScenarioMap =
            new Dictionary<ExtendProtectionPromoType, (string scenario, string viewTag)>
            {
                { ExtendProtectionPromoType.Protection, (SecurityUpgradeProtectionButton, viewTag: "SecurityProtectionPage") },
                { ExtendProtectionPromoType.Privacy, (PrivacyUpgradeProtectionButton, viewTag: "PrivacyProtectionPage") },
                { ExtendProtectionPromoType.Performance, (PerformanceUpgradeProtectionButton, viewTag: "PerformanceProtectionPage") }
            }.ToFrozenDictionary();

        /// <summary>
        /// Nineteen tiles: four security, nine privacy and six performance. Each view tag matches
        /// the category prefix of its scenario. CreateExtendProtectionScenarioForFeatureTile and
        /// GetExtendProtectionScenarioTypeForFeatureTile both read this map, so they agree on which
        /// tiles are supported.
        /// </summary>
        private static readonly FrozenDictionary<FeatureCardTileType, (string scenario, string viewTag)> _featureToUpgradePromoScenarioMap =
            new Dictionary<FeatureCardTileType, (string scenario, string viewTag)>
            {
                { FeatureCardTileType.ApplicationControl, (SecurityIntrusionPreventionUpgradeProtectionButton, "SecurityProtectionPage") },
                { FeatureCardTileType.Firewall, (SecurityFirewallUpgradeProtectionButton, viewTag: "SecurityProtectionPage") },
                { FeatureCardTileType.DeviceMonitor, (SecuritySmartHomeUpgradeProtectionButton, viewTag: "SecurityProtectionPage") },
                { FeatureCardTileType.NetworkMonitor, (SecurityNetworkMonitorUpgradeProtectionButton, viewTag: "SecurityProtectionPage") },

                { FeatureCardTileType.DoNotTrack, (PrivacyPrivateBrowsingUpgradeProtectionButton, viewTag: "PrivacyProtectionPage") },
                { FeatureCardTileType.SafeMoney, (PrivacySafeMoneyUpgradeProtectionButton, viewTag: "PrivacyProtectionPage") },
                { FeatureCardTileType.WebCamControl, (PrivacyWebcamUpgradeProtectionButton, viewTag: "PrivacyProtectionPage") },
                { FeatureCardTileType.PasswordStatistics, (PrivacyPasswordCheckUpgradeProtectionButton, viewTag: "PrivacyProtectionPage") },
                { FeatureCardTileType.PasswordManager, (PrivacyPasswordManagerUpgradeProtectionButton, viewTag: "PrivacyProtectionPage") },
                { FeatureCardTileType.AntiBanner, (PrivacyAntiBannerUpgradeProtectionButton, viewTag: "PrivacyProtectionPage") },
                { FeatureCardTileType.Encryption, (PrivacySecretVaultUpgradeProtectionButton, viewTag: "PrivacyProtectionPage") },
                { FeatureCardTileType.FileShredder, (PrivacyFileShredderUpgradeProtectionButton, viewTag: "PrivacyProtectionPage") },
                { FeatureCardTileType.Vpn, (PrivacyDaldarioVPNUpgradeProtectionButton, viewTag: "PrivacyProtectionPage") },

                { FeatureCardTileType.SpeedUpComputerLaunch, (PerformanceQuickStartUpUpgradeProtectionButton, viewTag: "PerformanceProtectionPage") },
                { FeatureCardTileType.PatchManagement, (PerformanceAppUpdaterUpgradeProtectionButton, viewTag: "PerformanceProtectionPage") },
                { FeatureCardTileType.OldPrograms, (PerformanceUnusedAppsUpgradeProtectionButton, viewTag: "PerformanceProtectionPage") },
                { FeatureCardTileType.HardDriveHealthMonitor, (PerformanceHDHealthMonitorUpgradeProtectionButton, viewTag: "PerformanceProtectionPage") },
                { FeatureCardTileType.Backup, (PerformanceBackupUpgradeProtectionButton, viewTag: "PerformanceProtectionPage") },
                { FeatureCardTileType.CurrentActivities, (PerformanceCurrentActivityUpgradeProtectionButton, viewTag: "PerformanceProtectionPage") }
            }.ToFrozenDictionary();

        /// <summary>
        /// Holds only scenario strings; the "TotalScanPage" view tag is added in the method, not
        /// stored. DeviceMonitor, PatchManagement and OldPrograms also appear in the general tile
        /// map with other scenarios, so the method called decides which scenario a tile gets.
        /// </summary>
        private static readonly FrozenDictionary<FeatureCardTileType, string> _totalScanFeatureToUpgradePromoScenarioMap =
            new Dictionary<FeatureCardTileType, string>()
            {
                { FeatureCardTileType.DeviceMonitor, TotalScanSHDPUpgradeProtectionButton },
                { FeatureCardTileType.PatchManagement, TotalScanAppUpdaterUpgradeProtectionButton },
                { FeatureCardTileType.OldPrograms, TotalScanUnUsedAppUpgradeProtectionButton },
            }.ToFrozenDictionary();

        /// <summary>
        /// Tries the upgrade map first. For example, (Speedup, false) returns
        /// PCSpeedUpPromoAlertUpgradeProtectionButton. For a feature not in the map the result is
        /// the enum value's text plus "PromoAlertUpgradeProtectionButton", and the howItWorks flag
        /// then has no effect on the result.
        /// </summary>
        public static string GetPromoAlertUpgradeProtectionButtonScenario(FeatureId featureId, bool howItWorks = false) =>
            _nonDirectFeatureToUpgradeScenarioMap.TryGetValue((featureId, howItWorks), out var scenario) ? scenario : $"{featureId}PromoAlertUpgradeProtectionButton";

        /// <summary>
        /// Works like the upgrade lookup but reads the trial map; for a feature not in the map it
        /// returns the enum value's text plus "PromoAlertTryTrialButton", whatever the flag.
        /// </summary>
        public static string GetPromoAlertTryTrialButtonScenario(FeatureId featureId, bool howItWorks = false) =>
            _nonDirectFeatureToTrialScenarioMap.TryGetValue((featureId, howItWorks), out var scenario) ? scenario : $"{featureId}PromoAlertTryTrialButton";

        /// <summary>
        /// Always built from the enum text with no map lookup, so Speedup gives
        /// "SpeedupPromoAlertHowItWorksButton", which differs from the mapped PCSpeedUp
        /// how-it-works constants.
        /// </summary>
        public static string GetPromoAlertTutorialButtonScenario(FeatureId featureId) =>
            $"{featureId}PromoAlertHowItWorksButton";

        /// <summary>
        /// Like the two methods below, the result is the enum value's text plus a fixed suffix, for
        /// example "SpeedupPromoMainWindow"; renaming a FeatureId member therefore changes the
        /// scenario string.
        /// </summary>
        public static string GetMainWindowPromoScenario(FeatureId featureId) =>
            $"{featureId}PromoMainWindow";

        public static string GetPromoMoreToolsWindowScenario(FeatureId featureId) =>
            $"{featureId}PromoMoreToolsWindow";

        public static string GetPromoSettingsWindowScenario(FeatureId featureId) =>
            $"{featureId}PromoSettingsWindow";

        /// <summary>
        /// Only ProductType.DaldarioFreeAntiVirus gets the upsell scenario; every other product type gets the
        /// mid-term upgrade one. The two methods below follow the same rule.
        /// </summary>
        public static string GetMidTermUpgradeNotificationScenario(ProductType productType) =>
            productType == ProductType.DaldarioFreeAntiVirus ? UpsellFromFreeNotification : MidTermUpgradeNotification;

        /// <summary>
        /// Example: DaldarioFreeAntiVirus gives UpsellFromFreeMainWindowPromoBanner, and any other
        /// product type gives MidTermUpgradeMainWindowPromoBanner.
        /// </summary>
        public static string GetMidTermPromoBarScenario(ProductType productType) =>
            productType == ProductType.DaldarioFreeAntiVirus ? UpsellFromFreeMainWindowPromoBanner : MidTermUpgradeMainWindowPromoBanner;

        public static string GetMidTermLicensePromoBarScenario(ProductType productType) =>
            productType == ProductType.DaldarioFreeAntiVirus ? UpsellFromFreeLicenseManagerPromoBanner : MidTermUpgradeLicenseManagerPromoBanner;

        /// <summary>
        /// Case-sensitive ordinal comparison against the three free-product upsell identifiers. Any
        /// other input comes back unchanged, including the SellScreen values themselves, so calling
        /// this twice has the same effect as calling it once. A null input matches nothing and is
        /// returned as null without an exception.
        /// </summary>
        public static string GetSellScreenScenario(string currentScenario)
        {
            if (UpsellFromFreeNotification.Equals(currentScenario))
            {
                return UpsellFromFreeNotificationSellScreen;
            }

            // For example, "UpsellFromFreeMainWindowPromoBanner" becomes
            // "UpsellFromFreeMainWindowPromoBannerSellScreen", whereas
            // "MidTermUpgradeMainWindowPromoBanner" falls through unchanged.
            if (UpsellFromFreeMainWindowPromoBanner.Equals(currentScenario))
            {
                return UpsellFromFreeMainWindowPromoBannerSellScreen;
            }

            if (UpsellFromFreeLicenseManagerPromoBanner.Equals(currentScenario))
            {
                return UpsellFromFreeLicenseManagerPromoBannerSellScreen;
            }

            return currentScenario;
        }

        /// <summary>
        /// The holder is used only when the promo type is mapped. In that case it creates the
        /// scenario and the page's view tag is attached to it. An unmapped type yields the shared
        /// empty scenario instead of an exception, so callers get an object back in either case.
        /// </summary>
        public static PurchaseScenario CreateExtendProtectionScenarioForPromo(
            PurchaseScenarioHolder purchaseScenarioHolder,
            ExtendProtectionPromoType promoType)
        {
            if (_promoTypeToUpgradePromoScenarioMap.TryGetValue(promoType, out var scenarioInfo))
            {
                return purchaseScenarioHolder.CreateScenario(scenarioInfo.scenario).AddViewTag(scenarioInfo.viewTag);
            }

            return EmptyPurchaseScenario.Instance;
        }

        /// <summary>
        /// Reads the same map as CreateExtendProtectionScenarioForPromo, but an unmapped promo type
        /// throws UnexpectedValueException rather than returning an empty value.
        /// </summary>
        public static string GetExtendProtectionScenarioTypeForPromo(ExtendProtectionPromoType promoType)
        {
            if (_promoTypeToUpgradePromoScenarioMap.TryGetValue(promoType, out var scenarioInfo))
            {
                return scenarioInfo.scenario;
            }

            throw new UnexpectedValueException(promoType, "Extend protection purchase scenario is not supported for the given promo type.");
        }

        /// <summary>
        /// For example, FeatureCardTileType.Firewall gives a scenario for
        /// SecurityFirewallUpgradeProtectionButton tagged "SecurityProtectionPage". A tile not in
        /// the map gets EmptyPurchaseScenario.Instance, and the holder is not touched.
        /// </summary>
        public static PurchaseScenario CreateExtendProtectionScenarioForFeatureTile(
            PurchaseScenarioHolder purchaseScenarioHolder,
            FeatureCardTileType tileType)
        {
            if (_featureToUpgradePromoScenarioMap.TryGetValue(tileType, out var scenarioInfo))
            {
                return purchaseScenarioHolder.CreateScenario(scenarioInfo.scenario).AddViewTag(scenarioInfo.viewTag);
            }

            return EmptyPurchaseScenario.Instance;
        }

        /// <summary>
        /// Uses the total-scan map, so the same tile can give a different scenario than the general
        /// method. For example, PatchManagement gives TotalScanAppUpdaterUpgradeProtectionButton
        /// here, tagged "TotalScanPage".
        /// </summary>
        public static PurchaseScenario CreateExtendProtectionScenarioForTotalScanFeatureTile(
          PurchaseScenarioHolder purchaseScenarioHolder,
          FeatureCardTileType tileType)
        {
            if (_totalScanFeatureToUpgradePromoScenarioMap.TryGetValue(tileType, out var scenario))
            {
                return purchaseScenarioHolder.CreateScenario(scenario).AddViewTag("TotalScanPage");
            }

            return EmptyPurchaseScenario.Instance;
        }

        /// <summary>
        /// Reads only the general tile map, so for PatchManagement it returns
        /// PerformanceAppUpdaterUpgradeProtectionButton even when the scenario was created through
        /// the total-scan method. An unmapped tile throws UnexpectedValueException.
        /// </summary>
        public static string GetExtendProtectionScenarioTypeForFeatureTile(FeatureCardTileType tileType)
        {
            if (_featureToUpgradePromoScenarioMap.TryGetValue(tileType, out var scenarioInfo))
            {
                return scenarioInfo.scenario;
            }

            throw new UnexpectedValueException(tileType, "Extend protection purchase scenario is not supported for the given feature card tile.");
        }

        #endregion Assistive mapping methods
    }
}
