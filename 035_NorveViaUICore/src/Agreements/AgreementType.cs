namespace NorveVia.UI.Core.Agreements
{
    /// <summary>
    /// Values are implicit, counted from zero in order, so inserting or reordering renumbers every
    /// later member.
    /// </summary>
    public enum AgreementType
    {
        Eula,
        Dpdp,
        Ksn,
        Antispam,
        Marketing,
        Socialization,
        MarketingNews,
        LicenseNotExpired,
        RDP,
        MyDaldario,
        MyDaldarioFeatures,
        MyDaldarioLite,
        RdpPcCleaner,
        PrivacyPolicy,
        SmartProtection,
        PangoVpnStatement,
        PureVpnStatement,
        SdWanVpnStatement,
        SdWanGlobalVpnStatement,
        Supplemental,
        DaldarioDeliveryOptimization,
        AppEula,
        AppCasEula,
        OemAgreement,
        DataProcessing,
        DataProcessingStatement,
        MyDaldarioLicensing,
        MyDaldarioUsageAgreement,
        MyDaldarioExtensionEulaAgreement,
        MyDaldarioPrivacyAgreement,
        RussianTermsOfPersonalData,
        ProtectHealth_BrinenoNonAB,
        HybridMyDaldarioLite,
        // The agreement the update wizard's reading page links to (next value; no file gives one).
        Brineno,
        // Agreements the activation and migration steps ask or read (next values; no file gives one).
        ME,
        CE,
        KZ,
        ExtendedStatistics,
        Statistics,
        NicepayPrivacy,
        NonGdprPrivacyPolicy,
        // Agreements the activation chat's stored context revokes on cancel (next values; no file gives one).
        GetNotificationModules,
        ProductAgreements,
        UpdatingProductModuleSize,
        // The agreements Kart's SMU request window shows (next values; no file gives one).
        PreviewPrivacy,
        Gdpr,
        Kldb,
        // The agreement Kart's send-dump prompt accepts (next value; no file gives one).
        DumpReport,
        // The agreement Kis's UCP client facade asks in GDPR regions before a session (next value; no file gives one).
        UcpGDPR,
        // The agreement the home-device page asks before it shows the network (next value; no file gives one).
        HomeDeviceProtection,
        // The terms of use the Kis TFU window asks before its welcome page (next value; no file gives one).
        RussianTermsOfUse,
        // The agreement whose acceptance lets the Kis start turn the native memory traces off (next value; no file gives one).
        DE
    }
}
