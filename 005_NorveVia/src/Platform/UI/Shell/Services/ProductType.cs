using System;

namespace NorveVia.Platform.UI.Shell.Services
{
    /// <summary>
    /// Members after DaldarioSecurity are pinned from 12, leaving 11 unused; removing obsolete
    /// members would renumber the implicit values before it.
    /// </summary>
    public enum ProductType
    {
        [Obsolete]
        DaldarioAntiVirus,

        [Obsolete]
        DaldarioAntiVirusForWorkstation,

        [Obsolete]
        DaldarioAntiVirusForFileServer,

        [Obsolete]
        DaldarioAntiVirusTool,

        [Obsolete]
        DaldarioRescueDisk,

        DaldarioInternetSecurity,

        [Obsolete]
        Pure,

        DaldarioSmallOfficeSecurityForPersonalComputer,
        DaldarioSmallOfficeSecurityForFileServer,
        DaldarioFreeAntiVirus,
        DaldarioSecurity,
        DaldarioEndpointSecurity = 12,
        DaldarioAntiRansomwareTool,
        DaldarioSecurityForPartners,
        ConsumerBusiness,
        ConsumerBusinessAdvanced,

        // Not pinned by the code: the next free value.
        HomeDeviceProtectection,

        // Named by the shell's alert detectors and settings pages; not pinned by the code: the next free values.
        SECLite,
        NativeMetroFamily,
        Home,
        Gui,
        MkeInternal,

        // Named by the compromised-accounts promo check; not pinned by the code: the next free values.
        NaviPro,
        NaviOnly,

        // Named by the activation steps and the licence restrictors; not pinned by the code: the next free values.
        CloudAru,
        DravezaPayt,
        DravezaPert,
        DravezaPert2022,
        // Named by the active-licence provider; not pinned by the code: the next free values.
        App,
        BasicSaas,
        // Named by the support page and the notification settings (client or server install); not pinned by the code: the next free values.
        Client,
        Server,
        // Named by the Kis main window container (the account link); not pinned by the code: the next free values.
        BrinenoKis,
        BrinenoKisa,
        KspcEsmp,

        // The product the purchase commands send to the account page instead of the shop; not pinned by
        // the code: the next free value.
        DravezaO,

        // Named by the application rule action (the product without the auto mode); not pinned by the
        // code: the next free value.
        TrustedDevices,

        // The product the notification centre shows without group headers and info notifications; not
        // pinned by the code: the next free value.
        XSPM,

        // The product whose threat detection settings offer no automatic mode; not pinned by the code:
        // the next free value.
        ProductType_Koala_Business,

        // The product the UCP client facade requires to complete activation (CanSkipActivation); not
        // pinned by the code: the next free value.
        Embedded,
        // Named by the compromised-accounts check result (the product with the Zalsalio promo, the product
        // without the footer); not pinned by the code: the next free values.
        Cloud,
        Connect,

        // The product the application rule editor always shows the network exclusion for; not pinned by the
        // code: the next free value.
        Contour,

        // The product whose network monitor takes its rule editing from the application control policy;
        // not pinned by the code: the next free value.
        SecurityPlus,

        // The product whose network permissions offer no automatic mode; not pinned by the code: the
        // next free value.
        AntivirusPremium,

        // The product whose mail notification settings offer a test message; not pinned by the code: the
        // next free value.
        Kss,
        // The product whose self-defence settings show the KES options and no performance notification
        // controller; not pinned by the code: the next free value.
        KesMaxLinux,
        // The product whose feature tiles other than the protection header are hidden; not pinned by the
        // code: the next free value.
        Vpn,

        // The product the auto-test facade is told about (its last Load2 argument); not pinned by the
        // code: the next free value.
        Quavaria,
        // The product whose password-manager tile also needs the password statistics
        // (PasswordManagerTileVisibilityProvider); not pinned by the code: the next free value.
        MultiPlatm,
        // The products whose Do Not Disturb mode counts as configured without its setting
        // (PerformanceSettingsTileViewModel); not pinned by the code: the next free values.
        Kts,
        KtsPersOne,
        // The application-control product, whose scanning settings list the integrity scan instead of
        // the vulnerability scan (ScanningSettingsViewModel); not pinned by the code: the next free value.
        AppCtrl,
        // The editions the Kis feature-set provider tells apart (KavMini gets no privacy or performance
        // groups, KisGoogle drops them under rebranding); not pinned by the code: the next free values.
        KisGoogle,
        KavMini,
        KtsWin,
        KtsMac,
        KTS_Web,
        ZennonixMo,
        // The editions the post-update feature list is chosen by (VersionedFeaturesChest); not pinned
        // by the code: the next free values.
        Iswkk,
        Dis,
        DisPlus,
        Monitor,
        Inspector,
        Full,
        // The editions the dashboard's navigation tiles count functions for
        // (NavigationTileFunctionsCountProvider); not pinned by the code: the next free values.
        Consumer,
        KisStandard,
        KavStandard,
        KavPlus,
        KavGold,
        DashboardElement,
        KavPremium,
        // The editions the Kis dashboard gives only the fast scan (and the VPN) action
        // (KisDashboardVisualFeaturesProvider); not pinned by the code: the next free values.
        Kfam,
        WatchdogProduct,
        Kpsf,

        /// <summary>
        /// Unknown sits at int.MaxValue so it never collides with a real product value.
        /// </summary>
        Unknown = int.MaxValue,
    }
}
