/*
 * Lists the string keys of feature flags as static fields. The first group is initialized with
 * lower-case underscore keys; the second group has no initializer, so each of those fields stays
 * null until some code assigns it. None of the fields is const or readonly, so an assignment
 * anywhere changes the key for every reader.
 */
namespace NorveVia.Platform.NativeInterop
{
    public class FeatureFlags
    {
        /// <summary>
        /// Keys need not echo the field name: this one reads hybrid_license_sso, while
        /// HasProtectionScore below reads system_home_score.
        /// </summary>
        public static string HybridLicenseSingleSignOnFeature = "hybrid_license_sso";
        public static string HybridLicenseYandexSingleSignOn = "yandex_sso";
        public static string HybridLicenseVkSingleSignOn = "vk_sso";
        public static string PhoneCompromiseCheck = "phone_number_compromise_check";
        public static string BankCardCompromiseCheck = "bank_card_compromise_check";
        public static string UseOpenIdSingleSignOn = "use_openid";
        public static string HasPremiumContactsInSupport = "support_phone";
        public static string HasProtectionScore = "system_home_score";
        public static string HasAlternativeAuthorizationService = "has_alternative_authorization_service";
        /// <summary>
        /// Some keys carry a ds_own_ prefix that the field name does not show; compare against the
        /// exact string, not the name.
        /// </summary>
        public static string HasTotalScanSupport = "ds_own_midnight_total_scan";
        public static string HasConnectedDevices = "connected_devices";
        public static string UseHelpArticleForLocationServices = "location_services_help_article";
        public static string HasShareProtectionButton = "share_protection_button";
        public static string HasAiUsageTags = "ai_usage_tags";
        public static string HasShareLicenseByToken = "tokenized_links";
        public static string HasAntiTheftSupport = "is_anti_theft_set";
        public static string SmartScanEnabled = "smart_scan";
        public static string HasHiddenFeatureIntroduction = "has_hidden_feature_introduction";
        public static string SwitchButtonsCtaContext = "switch_buttons_cta_context";
        public static string HasAntiFingerprinting = "ds_own_has_antifingerprinting";
        public static string KdoUpdateSupport = "kdo_update_support";
        public static string KdoEditSettings = "kdo_edit_settings";
        public static string KdoShowPromo = "kdo_show_promo"; 
        public static string AdministratorProtectionSupport = "admin_protection_support";
        public static string ReservedPortalLicenseSupport = "reserved_portal_license_support";
        public static string AmneziaVpnCompatibility = "amnezia_canned_in_vpn";
        public static string UcpAuth4ProtocolSupport = "vpn_protocol_authorization";
        /// <summary>
        /// The two sell-screen variants are separate keys, so each is looked up on its own.
        /// </summary>
        public static string ShowSellScreenVarB = "show_sell_screen_var_b";
        public static string ShowSellScreenVarC = "show_sell_screen_var_c";
        public static string AiAgentsAppControl = "ai_agents_app_control";
        public static string KartDownloadScan = "kart_download_scan";
        public static string KartVulnScan = "kart_vuln_scan";
        public static string KartMalwareScan = "kart_malw_scan";
        public static string KartRegistration = "kart_registration";

        /// <summary>
        /// Unlike HybridLicenseSingleSignOnFeature above, this field and the nine below it start as
        /// null, so comparing a key with one of them before assignment matches nothing and calling
        /// a method on it throws NullReferenceException.
        /// </summary>
        public static System.String SingleSignOnFeature;
        public static System.String YandexSingleSignOn;
        public static System.String VkSingleSignOn;
        public static System.String IsVpnProtocolSettingsAllowed;
        public static System.String IsRegionSelectionWithConstraintAllowed;
        public static System.String IsWireGuardCompatibilitySplitTunneling;
        public static System.String IsDoubleVpnAllowed;
        public static System.String IsWhatsNewAllowed;
        public static System.String HideRoutersInPure;
        public static System.String HideRoutersInSdWan;
    }
}
