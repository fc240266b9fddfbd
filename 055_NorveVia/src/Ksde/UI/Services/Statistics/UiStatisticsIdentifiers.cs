/*
 * Fixed string identifiers used in UI statistics to name popups, the tutorial, balloons, regions
 * upsells, constraint views and license alerts. A value can differ from its field name, so anyone
 * matching statistics data has to use the string value and not the identifier. Each field is
 * const, so every value is fixed when the program is built.
 */
using System;

namespace NorveVia.Ksde.UI.Services.Statistics
{
    public static class UiStatisticsIdentifiers
    {
        // Popups names
        public const String MainWindow = "MainWindow";
        public const String Paywall = "Paywall";
        /// <summary>
        /// This identifier's value is "License", not the field's name.
        /// </summary>
        public const String LicenseView = "License";

        // Tutorial
        public const String TutorialView = "Tutorial";

        // Balloons names
        public const String UnsecureWifiDetectedButDailyLimitReachedBalloon = "[Balloon]" + "UnsecureWifiDetectedButDailyLimitReached";
        /// <summary>
        /// Balloon identifiers join a "[Balloon]" prefix to a name; C# evaluates this as a constant
        /// expression, so the field can still be const.
        /// </summary>
        public const String CannotEstablishVpnConnectionBalloon = "[Balloon]" + "CannotEstablishVpnConnection";

        // Upsells from Regions page
        public const String RegionsPromoPopup = "RegionsPromo";
        public const String RegionsUpgradeProtectionPromo = "RegionsUpgradeProtectionPromo";

        // Constraint statistics
        public const String HighlyAccessibleLocationsView = "Constraint";

        // Tutorial
        public const String TutorialSlide0 = "Tutorial_Feature=None_Slide0";

        // License Alerts
        public const String RenewalExpirationLicenseAlert = "RenewalExpirationLicenseAlert";
        /// <summary>
        /// Expired alerts in the grace period and those after it have separate identifiers.
        /// </summary>
        public const String RenewalExpiredLicenseGraceAlert = "RenewalExpiredLicenseGraceAlert";
        public const String RenewalExpiredLicenseAlert = "RenewalExpiredLicenseAlert";

        public const String PurchaseLicenseAlert_MykConnected = "PurchaseLicenseAlertMyKConnected";
        public const String PurchaseLicenseAlert_MykDisconnected = "PurchaseLicenseAlertMyKDisonnected";
        public const String SubscriptionPausedAlert = "SubscriptionPausedAlert";
        public const String BlockedLicenseAlert = "BlockedLicenseAlert";
    }
}
