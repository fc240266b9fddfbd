/*
 * Defines the uint-backed enums of the business layer. They cover licence states and their
 * severity, subscription statuses, purchase actions and link types, protection components,
 * rebranding features, scan tasks, tiers, UCP account and registration values, and weak-settings
 * results. None of them has behaviour. Each member's number comes either from its position (the
 * first member is 0 and each next one is one higher) or from an explicit value, and several enums
 * add alias names that share an existing member's number. Because positional values depend on
 * order, inserting, removing or reordering a member changes the number of every positional member
 * after it.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Values follow position. NotActivated is 0, LicenseActive 44, LicenseInvalid 50, and
    /// ReactivationInProgress 120 closes the first run.
    /// </summary>
    public enum LicenseState : uint
    {
        NotActivated,
        TrialActive,
        TrialInGrace,
        TrialInDowngrade,
        TrialExpired,
        TrialBlocked,
        BetaActive,
        BetaExpired,
        FreeActive,
        FreeExpired,
        FreeBlocked,
        FreeGrace,
        FreeDowngrade,
        FreeCodeWaitActivationCritical,
        FreeCodeActivationProblem,
        SubscriptionActive,
        SubscriptionActiveWillBeSuspended,
        SubscriptionActiveHardCanceledExpirationDate,
        UnlimitedSubscriptionActive,
        SubscriptionActiveExpirationDateUnknown,
        SubscriptionExpired,
        SubscriptionInGrace,
        SubscriptionProtectionInGrace,
        SubscriptionInDowngrade,
        SubscriptionSuspended,
        SubscriptionProtectionSuspended,
        SubscriptionViolated,
        SubscriptionBlocked,
        SubscriptionNotActual,
        SubscriptionProlonged,
        UnlimitedSubscriptionProlonged,
        SubscriptionHardCanceled,
        SubscriptionSoftCanceled,
        SubscriptionSoftCanceledInGrace,
        SubscriptionSoftCanceledExpired,
        UnlimitedSubscriptionResumed,
        SubscriptionBasesCorrupted,
        SubscriptionIllegalUpdate,
        SubscriptionInvalidBlackList,
        SubscriptionInvalidActivationDate,
        SubscriptionInvalidKeyCreationDate,
        SubscriptionInvalid,
        SubscriptionActiveBillingFailure,
        SubscriptionActiveBillingFailureTOO,
        LicenseActive,
        LicenseExpired,
        LicenseBlocked,
        LicenseInGrace,
        LicenseInDowngrade,
        LicenseViolated,
        LicenseInvalid,
        UntrustedInternalState,
        InvalidBlackList,
        BasesCorrupted,
        IllegalUpdate,
        InvalidActivationDate,
        InvalidKeyCreationDate,
        Obsolete,
        MasterUnboundLicenseFromYourAccount,
        MasterAccountUnboundLicenseFromHisAccount,
        UserUnboundLicenseFromAccount,
        MasterUnboundLicenseFromService,
        UserUnboundLicenseFromService,
        MasterRemovedHisAccount,
        LicenseWillBeReplacedByCommercialOnMasterAccount,
        LicenseWillBeReplacedByCommercialOnSubaccount,
        FreeLicenseWillBeReplacedInSubaccount,
        FreeLicenseWillNotBeReplacedInSubaccount,
        LicenseTierDowngradedInSubaccount,
        RemoveFromNonOwnerAccountAfterConvertion,
        LicenseDowngradedToFreeInMasterAccount,
        LicenseDowngradedInMasterAccount,
        LicenseDowngradedInSubaccount,
        LicenseUnboundReasonUnknown,
        SubscriptionMasterUnboundLicenseFromYourAccount,
        SubscriptionMasterAccountUnboundLicenseFromHisAccount,
        SubscriptionUserUnboundLicenseFromAccount,
        SubscriptionMasterUnboundLicenseFromService,
        SubscriptionUserUnboundLicenseFromService,
        SubscriptionMasterRemovedHisAccount,
        SubscriptionLicenseWillBeReplacedByCommercialOnMasterAccount,
        SubscriptionLicenseWillBeReplacedByCommercialOnSubaccount,
        SubscriptionLicenseTierDowngradedInSubaccount,
        SubscriptionRemoveFromNonOwnerAccountAfterConvertion,
        SubscriptionLicenseDowngradedToFreeInMasterAccount,
        SubscriptionLicenseDowngradedInMasterAccount,
        SubscriptionLicenseDowngradedInSubaccount,
        SubscriptionLicenseUnboundReasonUnknown,
        TrialOptOutCommercialActive,
        TrialOptOutSubscriptionActive,
        TrialOptOutSubscriptionGrace,
        TrialOptOutCanceledSubscriptionActive,
        TrialOptOutCanceledSubscriptionGrace,
        TrialMasterUnboundLicenseFromYourAccount,
        TrialMasterAccountUnboundLicenseFromHisAccount,
        TrialUserUnboundLicenseFromAccount,
        TrialMasterUnboundLicenseFromService,
        TrialUserUnboundLicenseFromService,
        TrialMasterRemovedHisAccount,
        TrialLicenseWillBeReplacedByCommercialOnMasterAccount,
        TrialLicenseWillBeReplacedByCommercialOnSubaccount,
        TrialLicenseTierDowngradedInSubaccount,
        TrialLicenseDowngradedInMasterAccount,
        TrialLicenseDowngradedInSubaccount,
        TrialLicenseUnboundReasonUnknown,
        FreeMasterUnboundLicenseFromYourAccount,
        FreeMasterAccountUnboundLicenseFromHisAccount,
        FreeUserUnboundLicenseFromAccount,
        FreeMasterUnboundLicenseFromService,
        FreeUserUnboundLicenseFromService,
        FreeMasterRemovedHisAccount,
        FreeLicenseWillBeReplacedByCommercialOnMasterAccount,
        FreeLicenseWillBeReplacedByCommercialOnSubaccount,
        FreeLicenseTierDowngradedInSubaccount,
        FreeRemoveFromNonOwnerAccountAfterConvertion,
        FreeLicenseDowngradedToFreeInMasterAccount,
        FreeLicenseDowngradedInMasterAccount,
        FreeLicenseDowngradedInSubaccount,
        FreeLicenseUnboundReasonUnknown,
        ReactivationExpected,
        ReactivationInProgress,
        // States the licence restrictors compare the active and reserved licences with; no file
        // gives a value: the next free values.
        Inactive,
        Watermark,
        Pluggable,
        UpgradePluggable,
        UpgradeAvailable,
        InvalidExpired,
        ExpiredUpgradeAvailable,
        InactiveUpgradeAvailable,
        InternalError,
        InternalErrorUpgradeAvailable,
        PrivateRestrictionsViolation,
        // Other spellings the restrictors use for the members above; InitialFree is the state of
        // a reserved licence with no code yet.
        Active = LicenseActive,
        Expired = LicenseExpired,
        Blocked = LicenseBlocked,
        Invalid = LicenseInvalid,
        InitialFree = NotActivated
    }

    /// <summary>
    /// Values rise in listed order (Unknown 0, Info 1, Warning 2, Critical 3), so a numeric
    /// comparison ranks Critical above Warning.
    /// </summary>
    public enum LicenseStateSeverity : uint
    {
        Unknown,
        Info,
        Warning,
        Critical
    }

    /// <summary>
    /// NoInfo is 0, which is what an unassigned status reads as.
    /// </summary>
    public enum MspInstallStatus : uint
    {
        NoInfo,
        InstallSucceeded,
        InstallFailed,
        NeedProcessRestart,
        NeedSystemReboot
    }

    public enum ProcessingMode : uint
    {
        AskAction,
        Silent
    }

    public enum ProductIcon : uint
    {
        Default,
        MidoriKuma
    }

    /// <summary>
    /// FileAntivirus is 0 and UserAccountsCheckBankCard is 24. There is no "none" member, so a
    /// default value reads as FileAntivirus.
    /// </summary>
    public enum ProtectionComponentId : uint
    {
        FileAntivirus,
        MailAntivirus,
        WebAntivirus,
        ApplicationControl,
        Firewall,
        NetworkAttackBlocker,
        SystemWatcher,
        AntiSpam,
        AntiPhishing,
        AntiBanner,
        SafeBanking,
        DoNotTrack,
        WebCamProtection,
        SystemChangesControl,
        ParentalControl,
        ACAudioControl,
        PatchManagement,
        WifiProtection,
        UserAccountsCheck,
        UserAccountsCheckPhone,
        RemoteControlDetector,
        WeakSettings,
        AntiFingerprinting,
        Amsi,
        UserAccountsCheckBankCard
    }

    /// <summary>
    /// Purchase is 0 through TrialOptOutStartup 5, followed by ResumeSubscription 6,
    /// UnifiedPurchaseMenu 7 and ActivationWizard 8.
    /// </summary>
    public enum PurchaseAction : uint
    {
        Purchase,
        Upgrade,
        ShowProviderSite,
        Custom,
        PrepaidSubscription,
        TrialOptOutStartup,
        // Actions the purchase command executer asks the URL provider for that no member above
        // means; no value anywhere: the next values.
        ResumeSubscription,
        UnifiedPurchaseMenu,
        // The activation-code step's purchase action; no value given: the next one.
        ActivationWizard
    }
    
    /// <summary>
    /// Unknown is 0 through Custom 7, the button types run 8 to 17, and the link targets Url
    /// through Portal run 18 to 22.
    /// </summary>
    public enum PurchaseLinkType : uint
    {
        Unknown,
        Buy,
        Renew,
        Upgrade,
        Resume,
        EditPaymentDetails,
        UpgradeProtection,
        Custom,
        // The link types that the UI's purchase statistics and license manager tell apart; no values
        // are given for them, so they take the next ones.
        AllProductsButton,
        PurchaseLink,
        TryPremiumButton,
        RenewButton,
        ReactivateButton,
        AboLinkButton,
        ExtendButton,
        RaiseUpToUnsupportedTier,
        CouponBuy,
        MoreProducts,
        // The link targets the IPM purchase extensions map to application actions; no values are
        // given for them, so they take the next ones.
        Url,
        Product,
        Exe,
        Component,
        Portal,
        // The offer prices name the link types by their values.
        _1 = Buy,
        _2 = Renew,
        _3 = Upgrade,
        _4 = Resume,
        _7 = Custom,
        // The IPM renewal check tests for it; no value is given: the next free one.
        Invoke = Portal + 1
    }
    
    /// <summary>
    /// Unknown is 0 and DisableDefaultNews is 56. Removing any member, SecurityNewsObsolete (37)
    /// included, would lower every number after it.
    /// </summary>
    public enum RebrandingFeature : uint
    {
        Unknown,
        AdwareRemoval,
        Amsi,
        AntiBanner,
        AntiSpam,
        ApplicationCenter,
        Backup,
        CloudProtection,
        CompromisedAccounts,
        ContextualPromotion,
        CustomizableTile,
        DoNotTrack,
        Encryption,
        EnhanceProtection,
        FileAntiVirus,
        FileShredder,
        Firewall,
        HardDriveHealthMonitor,
        HIPS,
        HomeDeviceProtection,
        Ksn,
        MailAntiVirus,
        ManagementConsole,
        MobileDeviceProtection,
        NotificationsSettings,
        IntrusionShield,
        ParentalControl,
        PasswordManager,
        PatchManagement,
        PerformanceTools,
        PrivacyCleaner,
        Quarantine,
        Reports,
        RescueDisk,
        SafeKids,
        SafeMoney,
        Scan,
        SecurityNewsObsolete,
        SpywareProtection,
        SystemWatcher,
        TcpInterceptor,
        UnusedDataCleaner,
        Update,
        VirtualKeyboard,
        VirtualKeyboardSettings,
        Vpn,
        VulnerabilityScan,
        WeakSettings,
        WebAntiVirus,
        WebCamControl,
        WiFiProtection,
        WindowsPostinfectionTroubleshooting,
        WiFiAnalyzer,
        AntiFingerprinting,
        UnsecureWiFi,
        SecurityReports,
        DisableDefaultNews
    }

    /// <summary>
    /// PhoneCheck is 0 and BankCardCheck is 1. UserAccountsPhoneNumberCheck is 0, and
    /// CompromisedBankCard and Idm are both 1.
    /// </summary>
    public enum RegionRestrictedFeature : uint
    {
        PhoneCheck,
        BankCardCheck,
        // Other spellings that the compromised-account tiles use for the members above.
        UserAccountsPhoneNumberCheck = PhoneCheck,
        CompromisedBankCard = BankCardCheck,
        Idm = BankCardCheck
    }

    /// <summary>
    /// Personal 0 and Family 1 match TrialTier's numbers, so a cast between the two enums keeps
    /// those names. Free (2) has no TrialTier member.
    /// </summary>
    public enum RequestTier : uint
    {
        Personal,
        Family,
        Free
    }

    /// <summary>
    /// MaxState is 9, equal to the number of states before it.
    /// </summary>
    public enum RequestTierState : uint
    {
        NotStarted,
        RequestingCode,
        RequestingExistingCodes,
        Activating,
        ConnectionError,
        ActivationError,
        MachineTimeIsNotSynchronized,
        Success,
        Canceled,
        MaxState
    }

    public enum SafekidsPreferredProduct : uint
    {
        ParentalControl,
        SafeKids,
        Undetermined
    }
    
    public enum ScanTaskStartMode : uint
    {
        Manual,
        BySchedule,
        Autostart
    }

    /// <summary>
    /// FullScan is 0 through RemovableDriveScan 10.
    /// </summary>
    public enum ScanTaskType : uint
    {
        FullScan,
        QuickScan,
        CriticalAreaScan,
        CustomScan,
        VulnerabilityScan,
        RootkitScan,
        ActiveThreatCure,
        IdleScan,
        InventoryScan,
        SystemMemory,
        RemovableDriveScan
    }

    public enum ShutdownBlockReason : uint
    {
        UpdateProduct,
        TotalForceUpgrade,
        ActiveDisinfection,
        Migration,
        CriticalAction
    }

    /// <summary>
    /// Unknown is uint.MaxValue (4294967295), not 0. A default or unassigned status therefore reads
    /// as NotSubscriptionLicense, which is 0.
    /// </summary>
    public enum SubscriptionStatus : uint
    {
        Unknown = 0xFFFFFFFF,
        NotSubscriptionLicense = 0,
        ExpDateUnknown,
        HasExpDateActivated,
        HasExpDateProlonged,
        HasExpDateCanceled,
        UnlimitedActivated,
        UnlimitedProlonged,
        GracePeriod,
        Expired,
        NotYetSuspended,
        Suspended,
        UnlimitedResumed,
        SoftCanceled,
        // Statuses the licence-state providers switch on: InGrace, Active, Canceled and NotPresent (no subscription licence) are the members above; the others have no value anywhere: the next free values.
        InGrace = GracePeriod,
        Active = HasExpDateActivated,
        Canceled = HasExpDateCanceled,
        NotPresent = NotSubscriptionLicense,
        /// <summary>
        /// SoftCanceled is 12 and the explicit run starts at 14, so no member has the value 13.
        /// </summary>
        InDowngrade = 14,
        SnoozeExpired = 15,
        SnoozeLockedOnSync = 16,
        AdvanceLicensingRestrictedMode = 17,
        ExpirationPending = 18,
        ExpirationProlonged = 19,
        ExpirationRequired = 20,
        ActivationPending = 21,
        NotActivated = 22,
        AccountBlocked = 23,
        NotBound = 24,
        BrokenSrvCrt = 25,
        ClaSrvCrtProblem = 26,
        IncorrectSubscriptionCrt = 27,
        BindingError = 28,
        // Statuses whose expiration date is not firm, which the licence-state extensions list; no
        // value anywhere: the next free values.
        Processing = 29,
        Optout = 30,
        OptoutByUser = 31,
        Pending = 32
    }
    
    public enum SupportedBrowsers : uint
    {
        Firefox,
        Chrome,
        MSEdge,
        Yandex,
        Opera
    }

    public enum ThreatProcessType : uint
    {
        Detect,
        Disinfect
    }

    public enum TrialTier : uint
    {
        Personal,
        Family
    }

    /// <summary>
    /// Unknown is 0, Master 1, SubAccount 2, UCP_ADULT_ACCOUNT 3 and Personal 4. NoAccount,
    /// MyAccount and SubordinateAccount repeat 0, 1 and 2, and Premium is 5.
    /// </summary>
    public enum UcpAccountProfileInfo : uint
    {
        Unknown,
        Master,
        SubAccount,
        UCP_ADULT_ACCOUNT = 3,
        Personal = 4,
        // Names the active-licence provider uses for the members above (no account, the owner's account, a subordinate account).
        NoAccount = Unknown,
        MyAccount = Master,
        SubordinateAccount = SubAccount,
        // The profile HdpDeviceViewModel counts beside Personal; no value anywhere: the next free value.
        Premium = 5
    }

    public enum UcpRegistrationAlertScheduleType : uint
    {
        ShowAfterManualActivation,
        ShowAfterSilentActivation
    }

    /// <summary>
    /// Each member is a distinct bit, so values are combined with bitwise OR; for example CanBack |
    /// CanSkip | CanFinish is 1 + 2 + 8 = 11. The enum has no [Flags] attribute; None is the empty
    /// set 0, and ToString prints a combined value as a number.
    /// </summary>
    public enum UcpRegistrationFlags : uint
    {
        /// <summary>
        /// To test a single flag, mask it. With a value of 11, 11 &amp; CanSkip (2) is 2, so
        /// CanSkip is set, while 11 &amp; CanSwithToActivation (4) is 0, so that flag is not.
        /// </summary>
        CanBack = 1,
        CanSkip = 2,
        CanSwithToActivation = 4,
        CanFinish = 8,
        CanSkipError = 16,
        ShowAccountMissed = 32,
        CanCancel = 64,
        /// <summary>
        /// Because None is 0, Enum.HasFlag(None) returns true for every value, so test for the
        /// empty set with == None.
        /// </summary>
        None = 0
    }

    /// <summary>
    /// Existing through ConnectFromTooPromo take 0 to 11 by position, and explicit values continue
    /// from None at 12. A default value is therefore Existing, not None.
    /// </summary>
    public enum UcpRegistrationType : uint
    {
        Existing,
        AnonymousTrial,
        AnonymousBeforeActivation,
        AnonymousOptional,
        AnonymousMandatory,
        Authorized,
        Free,
        Trial,
        Bound,
        AfterMigrationOptional,
        LicenseBecameAccountBased,
        ConnectFromTooPromo,
        None = 12,
        Account = 13,
        ProductLicense = 14,
        OpenUcpLogin = 15,
        BecomeUcpUserAfterTrialPromo = 16,
        BecomeUcpUserPrePaidFirstRun = 17,
        BecomeUcpUserReactivation = 18,
        BecomeUcpUserRetailFirstRun = 19,
        BecomeUcpUserSilentTrialFromTrialPromo = 20,
        BecomeUcpUserTrialMaxFirstRun = 21,
        UcpRegistrationType_Lite = 22,
        UcpRegistrationType_Strict = 23,
        UcpRegistrationType_StrictLicense = 24,
        BecomeUcpUserNonUcpUserSilent = 25
    }

    public enum WeakSettingsBlockedOperation : uint
    {
        Fix,
        Rollback
    }

    /// <summary>
    /// Show is 0, so an unassigned result reads as Show.
    /// </summary>
    public enum WeakSettingsRequestResult : uint
    {
        Show,
        Skip,
        FixAll
    }

    /// <summary>
    /// Values are Info 0, Warning 1, Critical 2 and Error 3, so numerically Error ranks above
    /// Critical.
    /// </summary>
    public enum WeakSettingsRequestSeverity : uint
    {
        Info,
        Warning,
        Critical,
        Error
    }
}
