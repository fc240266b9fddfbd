/*
 * String keys for agreement kinds, grouped under comments by the feature they belong to. The
 * fields are public static but neither const nor readonly, so any code can change them at run
 * time. MarketingNews and every field after it have no initializer, so they stay null until some
 * code assigns them.
 */
namespace NorveVia.Platform.NativeInterop
{
    public static class AgreementsTypes
    {
        // Lisences
        public static string Eula = "EULA";

        // Mkpr
        public static string Dpdp = "DPDP";
        public static string Ksn = "KSN";
        public static string Marketing = "Marketing";
        public static string Socialization = "Socialization";

        // Client on-boarding
        public static string Antispam = "Antispam agreement";

        // Client off-boarding
        public static string LicenseNotExpired = "LicenseNotExpired agreement";

        // Remote desktop protection
        public static string RDP = "RDP";

        // My Daldario
        public static string MyDaldario = "MyDaldario";

        // Smart protection
        public static string SmartProtection = "SmartProtection";

        // Private VPN
        public static string PangoVpnStatement = "PangoVpnStatement";
        public static string PureVpnStatement = "PureVpnStatement";
        public static string SdWanRuVpnStatement = "SdWanRuVpnStatement";
        public static string SdWanGlobalVpnStatement = "SdWanGlobalVpnStatement";

        public static string MarketingNews;
        public static string MyDaldarioFeatures;
        public static string MyDaldarioLite;
        public static string PrivacyPolicy;
        public static string RdpPcCleaner;
        public static string DaldarioDeliveryOptimization;
        // Kart's agreements map names it; no file gives its key.
        public static string Supplemental;
    }
}
