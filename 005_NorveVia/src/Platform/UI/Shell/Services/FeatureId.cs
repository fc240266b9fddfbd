namespace NorveVia.Platform.UI.Shell.Services
{
    /// <summary>
    /// Values are implicit and follow declaration order, so inserting or reordering members shifts
    /// every later number.
    /// </summary>
    public enum FeatureId
    {
        AntiBanner,
        FileAntiVirus,
        Firewall,
        HIPS,
        IntrusionShield,
        MailAntiVirus,
        SafeMoney,
        ParentalControl,
        VirtualKeyboard,
        VirtualKeyboardSettings,
        WebAntiVirus,
        SystemWatcher,
        Backup,
        Encryption,
        FileShredder,
        PasswordManager,
        PasswordManagerPasswordCheck,
        PasswordManagerDocuments,
        WebCamControl,
        WiFiProtection,
        Scan,
        Update,
        Reports,
        CloudProtection,
        Quarantine,
        VulnerabilityScan,
        PrivacyCleaner,
        UnusedDataCleaner,
        RescueDisk,
        WindowsPostinfectionTroubleshooting,
        ApplicationCenter,
        DoNotTrack,
        PrivacyProtection,
        Pupware,
        TcpInterceptor,
        EnhanceProtection,
        GeneralSettings,
        ThreatsAndExclusionsSettings,
        NetworkSettings,
        AppearanceSettings,
        PerformanceSettings,
        DnDMode,
        GamingMode,
        BatterySaverMode,
        ProtectionSettings,
        SettingsControlSettings,
        AdditionalSettings,
        VpnIntegration,
        VpnAdaptiveScenario,
        PatchManagement,
        HomeDeviceProtection,
        WeakSettings,
        SafeKids,
        HardDriveHealthMonitor,
        CompromisedAccounts,
        CompromisedPhoneNumber,
        Protection,
        MobileDeviceProtection,
        BadUsb,
        BehaviourDetection,
        Anticryptor,
        ExploitPrevention,
        AdaptiveAnomaliesControl,
        KesProductState,
        KesTaskState,
        WebControl,
        DeviceControl,
        Amsi,
        KesTechnologies,
        KesApplicationMonitor,
        NetworkMonitor,
        RemediationEngine,
        IntegrityCheck,
        PerformanceTools,
        ContextualPromotionPcSpeedUp,
        ContextualPromotionDuplicates,
        ContextualPromotionLargeFiles,
        ContextualPromotionPrivacyCleaner,
        KesDataEncryption,
        Wipe,
        EnterpriseApplicationControl,
        Ksn,
        CloudControl,
        AntiApt,
        Mdr,
        EdrOptimum,
        Sandbox,
        SpywareProtection,
        AdwareRemoval,
        AntiPhishing,
        CompromisedAccountsFull,
        CompromisedAccountsPromo,
        CompromisedAccountsManualCheck,
        CompromisedAccountsBankCard,
        BackupCreateNew,
        EncryptionCreateVault,
        EdrCloud,
        PremiumSupport,
        PremiumServices,
        WiFiAnalyzer,
        EdrKata,
        LogInspector,
        RemoteControlDetection,
        SystemIntegrityMonitor,
        WhoCallsPromo,
        KlifAvailable,
        KicsForNetworks,
        FileThreatProtection,
        Ksvla,
        IdentityShield,
        Siem,
        KscServerBinding,
        Oval,
        CookieNoticeSelector,
        Ndr,
        SystemIntegrityCheck,
        BaselineUpdate,
        DownloadScan,
        MalwareScan,
        CloudXdr,
        AntiFingerprinting,
        AntiTheft,
        ZalsalioPromoSaveAnyFile,
        RaVpnProtection,

        // The privacy tools that ProductFeatureExtensions.IsPrivacyProtectionToolFeature groups.
        InPrivacyBrowsing,
        KeyboardAssistant,
        HideFiles,

        // The feature cards' promo selection (FeaturePromoModeSelector) names these.
        Antivirus,
        Antispam,
        DeviceMonitoring,
        CleanupAgent,
        SafeBrowser,
        FileUtils,
        BackupFieldTest,
        DataRecovery,

        // The BL-controlled feature (BaseBlControlledFeature) names these for its password,
        // promo and partial-functionality rules.
        RestoreSettingsAndData,
        SetPasswordInSettings,
        KisPasswordIsSet,
        ChatBox,
        IsPremiumUser,
        GuardianMode,
        GuardianMode_LimitedFunctionality,

        // The performance tools whose promo alerts the purchase scenarios tell apart (PrivacyCleaner
        // stands above).
        Speedup,
        LargeFilesCleaner,
        DuplicatesCleaner,

        // Further features that the feature tiles and services name.
        Settings,
        AntispamForOutlook,

        // The premium features whose availability PremiumFeaturesAvailabilityProvider watches.
        IdentityShieldYearAntitheft,

        // The features that the default feature-card visibility rule (DefaultTileVisibilityProvider) names.
        AdBanner,
        OnlineBanking,
        OnlineBankingCompanyAccount,
        BackupOptionDocuments,
        BackupOptionContacts,
        Antispam_Thunderbird,
        Antispam_Mailbox,
        RootkitsScan,
        TorrentChecker,
        UpdaterFileBlacklist,
        Vmp,
        WtsPc,
        WtsPcBrCopy,
        WtsPcImportDocs,
        Applocker,
        Monitoring,
        Imitation,
        RemoteAssist,
        NetRed,
        VulnerabilityMonitor,
        PerfOpt,
        SecureShopping,
        ShortcutsForMessengers,
        SoftwareUpdater,
        NetRqInfo,
        NetRqInfoKsn1,
        NetRqInfoKsn2,
        RestorePasswordProtection,
        RestorePasswordProtectionThemida,
        FamilyClipboardEncryption,
        // The side-by-side protection switch and its events, which the main window registration stage controls by feature.
        SideBySideProtection,
        // The premium subscription that shows every compromised account (AccountOverviewFactory).
        Feature236_Premium,
        // Protecting the user's other devices from the account portal, from which the connection chat starts
        // (KisShellNavigationController); no value given anywhere: the next free value.
        ProtectDevices,
        // The pages that the protection score's page map opens (ProtectionScoreProductFeatureToFeatureIdConverter): next values.
        Schedulers,
        UsageAndTrafficControl,
        KeyloggerProtection,
        SecureConnection,
        VpnTraffic,
        Licensing,
        PrivateBrowsing,
        MobilePromo,
        VpnSettings,
        UrlAdvisor,
        Contacts,
        ProductVersion,
        Support,
        EventsFilter,
        ParentalMonitoring,
        Notifications,
        Unknown,
        DriveFilter,
        DomainFilter,
        CompromisedAccountsSettings,
        // The ZALSALIO product whose account the UCP client falls back on (UcpClient); no value given: the next free value.
        Zalsalio,
        // The switch that always shows an application's network-activity exclusion in its rule editor; no value
        // given: the next free value.
        FirewallApplicationNetworkActivityStatisticsExclude,
        // The SIM status switch of the same editor (shown on servers and multi-session systems); no value given: the
        // next free value.
        ApplicationControlSimStatusEnabled,
        // The compromised-account check's task component (CompromisedAccountsCheckResultViewModel); no value
        // given: the next free value.
        Aitask_CompromisedAccountCheck,
        // The threats-and-exclusions settings page's license warning (ThreatsAndExclusionsViewModel);
        // no value given: the next free value.
        AntiVirusDatabases,
        // The share-protection page's share-by-link island (ShareLicensePageViewModel); no value given: the next
        // free value.
        ShareProtectionLink,
        // The password manager's passkey feature (KisModule's feature-controlled ZALSALIO data share, the
        // passkey setup page); no value given: the next free value.
        ZalsalioPassKey,
        // Whether an exclusion can name each component (ExclusionComponentModel), apart from the components
        // themselves; no value given: the next free values.
        SetExcsFromScan,
        SetExcsFromFav,
        SetExcsFromMail,
        SetExcsFromWeb,
        SetExcsFromFirewall,
        SetExcsFromAmsi,
        // The behaviour detection exclusion component's feature (ExclusionComponentModel); no value given: the
        // next free value.
        LocalRisk,
        // The traffic monitor's metered-connection feature whose licence warning the network settings page shows
        // (NetworkSettingsViewModel); no value given: the next free value.
        TrafficMonitor_MeteredConnection,
        // The features that FeatureMap gives a business-logic id and no member above means: the next free values.
        AiAgentsAppControl,
        KumaAgent,
        // The performance scan whose notifications the self-defence settings page controls
        // (SelfDefenceSettingsViewModel); no value given: the next free value.
        PerfScan,
        // The e-mail check and the disk (BitLocker) encryption features whose availability decides whether the
        // compromised-accounts and encryption settings tiles show (SettingsVisibilityProvider); no value given:
        // the next free values.
        Email,
        BitLockerManagement,
        // Named by the account connection chat, which shows no feature welcome for it: the next free value.
        AdGuard,
        // The protection task manager (the program manager), whose pages the feature password check guards
        // (FeaturePasswordAllowanceChecker): the next free value.
        ProtectionTaskManager,
        // The Who Calls feature, whose availability decides whether the sales pitch shows its AI technology
        // (WhoCallsAiTechnologyViewModel): the next free value.
        Dubicatalog
    }
}
