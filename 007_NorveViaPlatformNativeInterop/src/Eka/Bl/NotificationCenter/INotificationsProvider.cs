using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    /// <summary>
    /// The Id in Details.Interface identifies this contract across the interop boundary. It must
    /// stay unchanged while the native side uses the same value.
    /// </summary>
    [Details.Interface(Id = 0x4D25097FU)]
    public interface INotificationsProvider : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface,
                                              System.IDisposable
    {
        /// <summary>
        /// Returns the notification groups for the user whose id was passed to
        /// INotificationsProviderFactory.GetNotificationsProvider.
        /// </summary>
        IList<Group> GetGroups();

        AggregatedProtectionStatus GetAggregatedProtectionStatus();
        /// <summary>
        /// Looks up one aggregated notification by its aggregated group id.
        /// </summary>
        Notification GetAggregatedNotification(AggregatedGroupId aggregatedGroupId);
    }

    /// <summary>
    /// The native side invokes this when groups or the aggregated status change. It receives the
    /// full group list together with the status, not a delta.
    /// </summary>
    [Details.Interface(Id = 0x4CE1CE86U)]
    public interface INotificationsProviderEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface,
                                                    System.IDisposable
    {
        /// <summary>
        /// The byte-sized bool result is handed back to the native caller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnChanged(IList<Group> groups, AggregatedProtectionStatus status);
    }

    [Details.Interface(Id = 0x740C44CBU)]
    public interface INotificationsProviderEventsSubscription : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface,
                                                                System.IDisposable
    {
        /// <summary>
        /// Returns a NotificationsProviderEvents value rather than an interface, so the
        /// subscription result crosses the boundary as that type.
        /// </summary>
        NotificationsProviderEvents Subscribe();
    }


    [Details.Interface(Id = 0x9160F2BDu)]
    public interface INotificationsProviderFactory : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface,
                                                     System.IDisposable
    {
        /// <summary>
        /// Providers and subscriptions are created per user id, so each user's notifications come
        /// from their own provider instance.
        /// </summary>
        INotificationsProvider GetNotificationsProvider(string userId);
        INotificationsProviderEventsSubscription GetNotificationsProviderEventSubscription(string userId);
    }

    [Details.Interface(Id = 0x63534A09U)]
    public interface IThreatGroupProvider : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface,
                                            System.IDisposable
    {
        /// <summary>
        /// Expands a 32-bit group id into the 64-bit threat ids it holds. Those ids are the ones
        /// ProcessThreat and DiscardThreat accept.
        /// </summary>
        IList<ulong> GetThreatGroup(uint groupId);
    }

    /// <summary>
    /// Notification center severity.
    /// </summary>
    public enum NotificationSeverity : uint
    {
        /// <summary>
        /// Correct state.
        /// </summary>
        Ok = 0,

        /// <summary>
        /// Has some information for user.
        /// </summary>
        Info = 1,

        /// <summary>
        /// Has warnings. Action recommended.
        /// </summary>
        Warning = 2,

        /// <summary>
        /// Critical error. Action necessary.
        /// </summary>
        Critical = 3
    }

    /// <summary>
    /// Notification Category identifier.
    /// </summary>
    public enum NotificationCategoryId : uint
    {
        /// <summary>
        /// Not defined.
        /// </summary>
        NotDefined = 0,

        /// <summary>
        /// Product dependent category.
        /// </summary>
        ProductDependent = 1,

        /// <summary>
        /// Security category.
        /// </summary>
        Security = 2,

        /// <summary>
        /// Performance category.
        /// </summary>
        Performance = 3,

        /// <summary>
        /// Privacy category.
        /// </summary>
        Privacy = 4,

        /// <summary>
        /// Identity category.
        /// </summary>
        Identity = 5,

        /// <summary>
        /// Ad, special offer.
        /// </summary>
        SpecialOffer = 6,

        /// <summary>
        /// Smart home category.
        /// </summary>
        SmartHome = 7,
        /// <summary>
        /// Values are explicit and cross the boundary as uint, so new categories must take new
        /// numbers and existing ones must not be renumbered.
        /// </summary>
        Important = 8,
        ProtectionScore = 9,
        // The product-dependent categories of the anti-fingerprinting notices; no value is given:
        // the next free values.
        AntiRansomwareProtection = 10,
        AntiPhishingProtection = 11,
    }

    /// <summary>
    /// Notification identifiers.
    /// </summary>
    public enum NotificationId : uint
    {
        /// <summary>
        /// Not activated.
        /// </summary>
        NotActivated = 0,

        /// <summary>
        /// IIpmLicenseNotification.
        /// </summary>
        IpmLicenseNotification = 1,

        /// <summary>
        /// Trial.
        /// </summary>
        Trial = 2,

        /// <summary>
        /// TrialExpired.
        /// </summary>
        TrialExpired = 3,

        /// <summary>
        /// TrialGrace.
        /// </summary>
        TrialGrace = 4,

        /// <summary>
        /// TrialDowngrade.
        /// </summary>
        TrialDowngrade = 5,

        /// <summary>
        /// Free.
        /// </summary>
        Free = 6,

        /// <summary>
        /// FreeExpired.
        /// </summary>
        FreeExpired = 7,

        /// <summary>
        /// FreeGrace.
        /// </summary>
        FreeGrace = 8,

        /// <summary>
        /// FreeDowngrade.
        /// </summary>
        FreeDowngrade = 9,

        /// <summary>
        /// FreeBlocked.
        /// </summary>
        FreeBlocked = 10,

        /// <summary>
        /// FreeCodeWaitActivationCritical.
        /// </summary>
        FreeCodeWaitActivationCritical = 11,

        /// <summary>
        /// FreeCodeActivationProblem.
        /// </summary>
        FreeCodeActivationProblem = 12,

        /// <summary>
        /// Beta.
        /// </summary>
        Beta = 13,

        /// <summary>
        /// BetaExpired.
        /// </summary>
        BetaExpired = 14,

        /// <summary>
        /// InvalidKeyCreationDate.
        /// </summary>
        InvalidKeyCreationDate = 15,

        /// <summary>
        /// InvalidActivationDate.
        /// </summary>
        InvalidActivationDate = 16,

        /// <summary>
        /// InvalidKey.
        /// </summary>
        InvalidKey = 17,

        /// <summary>
        /// Reinstall.
        /// </summary>
        Reinstall = 18,

        /// <summary>
        /// BrokenBlacklist.
        /// </summary>
        BrokenBlacklist = 19,

        /// <summary>
        /// CorruptedBases.
        /// </summary>
        CorruptedBases = 20,

        /// <summary>
        /// BasesDateMismatch.
        /// </summary>
        BasesDateMismatch = 21,

        /// <summary>
        /// ActiveExpired.
        /// </summary>
        ActiveExpired = 22,

        /// <summary>
        /// ActiveDowngrade.
        /// </summary>
        ActiveDowngrade = 23,

        /// <summary>
        /// ActiveGrace.
        /// </summary>
        ActiveGrace = 24,

        /// <summary>
        /// ActiveBlocked.
        /// </summary>
        ActiveBlocked = 25,

        /// <summary>
        /// LicenseViolated.
        /// </summary>
        LicenseViolated = 26,

        /// <summary>
        /// SubscriptionExpired.
        /// </summary>
        SubscriptionExpired = 27,

        /// <summary>
        /// SubscriptionBlocked.
        /// </summary>
        SubscriptionBlocked = 28,

        /// <summary>
        /// SubscriptionViolated.
        /// </summary>
        SubscriptionViolated = 29,

        /// <summary>
        /// SubscriptionGrace.
        /// </summary>
        SubscriptionGrace = 30,

        /// <summary>
        /// SubscriptionProtectionGrace.
        /// </summary>
        SubscriptionProtectionGrace = 31,

        /// <summary>
        /// SubscriptionSuspended.
        /// </summary>
        SubscriptionSuspended = 32,

        /// <summary>
        /// SubscriptionUpdateFailed.
        /// </summary>
        SubscriptionUpdateFailed = 33,

        /// <summary>
        /// SubscriptionDowngrade.
        /// </summary>
        SubscriptionDowngrade = 34,

        /// <summary>
        /// ReserveCodeActivationProblem.
        /// </summary>
        ReserveCodeActivationProblem = 35,

        /// <summary>
        /// LicenseOk.
        /// </summary>
        LicenseOk = 36,

        /// <summary>
        /// MasterUnboundLicenseFromYourAccount.
        /// </summary>
        MasterUnboundLicenseFromYourAccount = 37,

        /// <summary>
        /// MasterAccountUnboundLicenseFromHisAccount.
        /// </summary>
        MasterAccountUnboundLicenseFromHisAccount = 38,

        /// <summary>
        /// UserUnboundLicenseFromAccount.
        /// </summary>
        UserUnboundLicenseFromAccount = 39,

        /// <summary>
        /// MasterUnboundLicenseFromService.
        /// </summary>
        MasterUnboundLicenseFromService = 40,

        /// <summary>
        /// UserUnboundLicenseFromService.
        /// </summary>
        UserUnboundLicenseFromService = 41,

        /// <summary>
        /// MasterRemovedHisAccount.
        /// </summary>
        MasterRemovedHisAccount = 42,

        /// <summary>
        /// LicenseWillBeReplacedByCommercialOnMasterAccount.
        /// </summary>
        LicenseWillBeReplacedByCommercialOnMasterAccount = 43,

        /// <summary>
        /// LicenseWillBeReplacedByCommercialOnSubaccount.
        /// </summary>
        LicenseWillBeReplacedByCommercialOnSubaccount = 44,

        /// <summary>
        /// FreeLicenseWillBeReplacedInSubaccount.
        /// </summary>
        FreeLicenseWillBeReplacedInSubaccount = 45,

        /// <summary>
        /// FreeLicenseWillNotBeReplacedInSubaccount.
        /// </summary>
        FreeLicenseWillNotBeReplacedInSubaccount = 46,

        /// <summary>
        /// LicenseTierDowngradedInSubaccount.
        /// </summary>
        LicenseTierDowngradedInSubaccount = 47,

        /// <summary>
        /// RemoveFromNonOwnerAccountAfterConvertion.
        /// </summary>
        RemoveFromNonOwnerAccountAfterConvertion = 48,

        /// <summary>
        /// LicenseDowngradedToFreeInMasterAccount.
        /// </summary>
        LicenseDowngradedToFreeInMasterAccount = 49,

        /// <summary>
        /// LicenseDowngradedInMasterAccount.
        /// </summary>
        LicenseDowngradedInMasterAccount = 50,

        /// <summary>
        /// LicenseDowngradedInSubaccount.
        /// </summary>
        LicenseDowngradedInSubaccount = 51,

        /// <summary>
        /// LicenseUnboundReasonUnknown.
        /// </summary>
        LicenseUnboundReasonUnknown = 52,

        /// <summary>
        /// TrialMasterUnboundLicenseFromYourAccount.
        /// </summary>
        TrialMasterUnboundLicenseFromYourAccount = 53,

        /// <summary>
        /// TrialMasterAccountUnboundLicenseFromHisAccount.
        /// </summary>
        TrialMasterAccountUnboundLicenseFromHisAccount = 54,

        /// <summary>
        /// TrialUserUnboundLicenseFromAccount.
        /// </summary>
        TrialUserUnboundLicenseFromAccount = 55,

        /// <summary>
        /// TrialMasterUnboundLicenseFromService.
        /// </summary>
        TrialMasterUnboundLicenseFromService = 56,

        /// <summary>
        /// TrialUserUnboundLicenseFromService.
        /// </summary>
        TrialUserUnboundLicenseFromService = 57,

        /// <summary>
        /// TrialMasterRemovedHisAccount.
        /// </summary>
        TrialMasterRemovedHisAccount = 58,

        /// <summary>
        /// TrialLicenseWillBeReplacedByCommercialOnMasterAccount.
        /// </summary>
        TrialLicenseWillBeReplacedByCommercialOnMasterAccount = 59,

        /// <summary>
        /// TrialLicenseWillBeReplacedByCommercialOnSubaccount.
        /// </summary>
        TrialLicenseWillBeReplacedByCommercialOnSubaccount = 60,

        /// <summary>
        /// TrialLicenseTierDowngradedInSubaccount.
        /// </summary>
        TrialLicenseTierDowngradedInSubaccount = 61,

        /// <summary>
        /// TrialLicenseUnboundReasonUnknown.
        /// </summary>
        TrialLicenseUnboundReasonUnknown = 62,

        /// <summary>
        /// LicenseObsolete.
        /// </summary>
        LicenseObsolete = 63,

        /// <summary>
        /// ReactivationExpected.
        /// </summary>
        ReactivationExpected = 64,

        /// <summary>
        /// ReactivationInProgress.
        /// </summary>
        ReactivationInProgress = 65,

        /// <summary>
        /// SubscriptionWillBeSuspended.
        /// </summary>
        SubscriptionWillBeSuspended = 66,

        /// <summary>
        /// SubscriptionRefused.
        /// </summary>
        SubscriptionRefused = 67,

        /// <summary>
        /// SubscriptionSoftCanceled.
        /// </summary>
        SubscriptionSoftCanceled = 68,

        /// <summary>
        /// SubscriptionSoftCanceledInGrace.
        /// </summary>
        SubscriptionSoftCanceledInGrace = 69,

        /// <summary>
        /// SubscriptionSoftCanceledExpired.
        /// </summary>
        SubscriptionSoftCanceledExpired = 70,

        /// <summary>
        /// TrialOptOutCommercialActive.
        /// </summary>
        TrialOptOutCommercialActive = 71,

        /// <summary>
        /// TrialOptOutSubscriptionActive.
        /// </summary>
        TrialOptOutSubscriptionActive = 72,

        /// <summary>
        /// TrialOptOutSubscriptionGrace.
        /// </summary>
        TrialOptOutSubscriptionGrace = 73,

        /// <summary>
        /// TrialOptOutCanceledSubscriptionActive.
        /// </summary>
        TrialOptOutCanceledSubscriptionActive = 74,

        /// <summary>
        /// TrialOptOutCanceledSubscriptionGrace.
        /// </summary>
        TrialOptOutCanceledSubscriptionGrace = 75,

        /// <summary>
        /// SubscriptionActiveBillingFailure.
        /// </summary>
        SubscriptionActiveBillingFailure = 76,

        /// <summary>
        /// SubscriptionActiveBillingFailureTOO.
        /// </summary>
        SubscriptionActiveBillingFailureTOO = 77,

        /// <summary>
        /// ReservedPortalLicenseAvailable.
        /// </summary>
        ReservedPortalLicenseAvailable = 78,

        /// <summary>
        /// ReservedPortalLicenseActivationError.
        /// </summary>
        ReservedPortalLicenseActivationError = 79,

        /// <summary>
        /// ReservedPortalLicenseNotActivated.
        /// </summary>
        ReservedPortalLicenseNotActivated = 80,

        /// <summary>
        /// ThreatsNeedReboot.
        /// </summary>
        ThreatsNeedReboot = 81,

        /// <summary>
        /// ThreatsMalwareUntreated.
        /// </summary>
        ThreatsMalwareUntreated = 82,

        /// <summary>
        /// ThreatsSuspiciousUntreated.
        /// </summary>
        ThreatsSuspiciousUntreated = 83,

        /// <summary>
        /// ThreatsPackedUntreated.
        /// </summary>
        ThreatsPackedUntreated = 84,

        /// <summary>
        /// ThreatsRiskwareUntreated.
        /// </summary>
        ThreatsRiskwareUntreated = 85,

        /// <summary>
        /// ThreatsAdwareUntreated.
        /// </summary>
        ThreatsAdwareUntreated = 86,

        /// <summary>
        /// ThreatsRiskwareMonitoringSoftwareUntreated.
        /// </summary>
        ThreatsRiskwareMonitoringSoftwareUntreated = 87,

        /// <summary>
        /// ThreatNetworkBlocked.
        /// </summary>
        ThreatNetworkBlocked = 88,

        /// <summary>
        /// ThreatGroup.
        /// </summary>
        ThreatGroup = 89,

        /// <summary>
        /// NoThreats.
        /// </summary>
        NoThreats = 90,

        /// <summary>
        /// ThirdPartyUpdatesAvailable.
        /// </summary>
        ThirdPartyUpdatesAvailable = 91,

        /// <summary>
        /// BasesCorrupted.
        /// </summary>
        BasesCorrupted = 92,

        /// <summary>
        /// BasesVeryOld.
        /// </summary>
        BasesVeryOld = 93,

        /// <summary>
        /// BasesOld.
        /// </summary>
        BasesOld = 94,

        /// <summary>
        /// BasesVeryOldGrace.
        /// </summary>
        BasesVeryOldGrace = 95,

        /// <summary>
        /// BasesOldGrace.
        /// </summary>
        BasesOldGrace = 96,

        /// <summary>
        /// BasesUpdatedAndRebootNeeded.
        /// </summary>
        BasesUpdatedAndRebootNeeded = 97,

        /// <summary>
        /// BasesUpdatedAndRestartNeeded.
        /// </summary>
        BasesUpdatedAndRestartNeeded = 98,

        /// <summary>
        /// SomeBasesNeedUpdate.
        /// </summary>
        SomeBasesNeedUpdate = 99,

        /// <summary>
        /// BasesUpdateInProgress.
        /// </summary>
        BasesUpdateInProgress = 100,

        /// <summary>
        /// ObsoletteBasesUpdateInProgress.
        /// </summary>
        ObsoletteBasesUpdateInProgress = 101,

        /// <summary>
        /// BasesRollbackInProgress.
        /// </summary>
        BasesRollbackInProgress = 102,

        /// <summary>
        /// ObsoletteBasesRollbackInProgress.
        /// </summary>
        ObsoletteBasesRollbackInProgress = 103,

        /// <summary>
        /// BasesRelevant.
        /// </summary>
        BasesRelevant = 104,

        /// <summary>
        /// BasesLimited.
        /// </summary>
        BasesLimited = 105,

        /// <summary>
        /// BasesLimitedGrace.
        /// </summary>
        BasesLimitedGrace = 106,

        /// <summary>
        /// EolActivated.
        /// </summary>
        EolActivated = 107,

        /// <summary>
        /// WeakSettingsGroup.
        /// </summary>
        WeakSettingsGroup = 108,

        /// <summary>
        /// HighRiskTasksDisabled.
        /// </summary>
        HighRiskTasksDisabled = 109,

        /// <summary>
        /// TaskDisabled.
        /// </summary>
        TaskDisabled = 110,

        /// <summary>
        /// TaskDisabledLicenseIssue.
        /// </summary>
        TaskDisabledLicenseIssue = 111,

        /// <summary>
        /// ProtectionMalfunction.
        /// </summary>
        ProtectionMalfunction = 112,

        /// <summary>
        /// ProtectionPaused.
        /// </summary>
        ProtectionPaused = 113,

        /// <summary>
        /// ProtectionDisabled.
        /// </summary>
        ProtectionDisabled = 114,

        /// <summary>
        /// FirewallBlockAll.
        /// </summary>
        FirewallBlockAll = 115,

        /// <summary>
        /// SelfDefenceDisabled.
        /// </summary>
        SelfDefenceDisabled = 116,

        /// <summary>
        /// AutorunDisabled.
        /// </summary>
        AutorunDisabled = 117,

        /// <summary>
        /// ProtectionSafeMode.
        /// </summary>
        ProtectionSafeMode = 118,

        /// <summary>
        /// ProtectionImportantOk.
        /// </summary>
        ProtectionImportantOk = 119,

        /// <summary>
        /// ProtectionOk.
        /// </summary>
        ProtectionOk = 120,

        /// <summary>
        /// ComponentNeedReboot.
        /// </summary>
        ComponentNeedReboot = 121,

        /// <summary>
        /// NotDefaultSecurityApplication.
        /// </summary>
        NotDefaultSecurityApplication = 122,

        /// <summary>
        /// AdaptationFailed.
        /// </summary>
        AdaptationFailed = 123,

        /// <summary>
        /// RemoteAccessToolkitsEnabled.
        /// </summary>
        RemoteAccessToolkitsEnabled = 124,

        /// <summary>
        /// SecureUpdateError.
        /// </summary>
        SecureUpdateError = 125,

        /// <summary>
        /// AccountPasswordExpired.
        /// </summary>
        AccountPasswordExpired = 126,

        /// <summary>
        /// AccountPasswordShort.
        /// </summary>
        AccountPasswordShort = 127,

        /// <summary>
        /// DebuggingEnabled.
        /// </summary>
        DebuggingEnabled = 128,

        /// <summary>
        /// OsUpgradeNeedReboot.
        /// </summary>
        OsUpgradeNeedReboot = 129,

        /// <summary>
        /// NetworkWeakSetting.
        /// </summary>
        NetworkWeakSetting = 130,

        /// <summary>
        /// OpenPorts.
        /// </summary>
        OpenPorts = 131,

        /// <summary>
        /// BehaviorDetectionDisabled.
        /// </summary>
        BehaviorDetectionDisabled = 132,

        /// <summary>
        /// SmartProtectionNotice.
        /// </summary>
        SmartProtectionNotice = 133,

        /// <summary>
        /// DeviceGuardLegacyDrivers.
        /// </summary>
        DeviceGuardLegacyDrivers = 134,

        // Previously ignored notifications
        /// <summary>
        /// IgnoredProblem.
        /// </summary>
        IgnoredProblem = 135,

        /// <summary>
        /// KsdeNotInstalledIgnored.
        /// </summary>
        KsdeNotInstalledIgnored = 136,

        /// <summary>
        /// ThirdPartyUpdatesAvailableIgnored.
        /// </summary>
        ThirdPartyUpdatesAvailableIgnored = 137,

        /// <summary>
        /// WeakSettingsIgnored.
        /// </summary>
        WeakSettingsIgnored = 138,

        /// <summary>
        /// HypervisorUnavailableIgnored.
        /// </summary>
        HypervisorUnavailableIgnored = 139,

        /// <summary>
        /// AdaptationFailedIgnored.
        /// </summary>
        AdaptationFailedIgnored = 140,

        /// <summary>
        /// BrowserSslProblemIgnored.
        /// </summary>
        BrowserSslProblemIgnored = 141,

        /// <summary>
        /// RemoteAccessToolkitsEnabledIgnored.
        /// </summary>
        RemoteAccessToolkitsEnabledIgnored = 142,

        /// <summary>
        /// SecureUpdateErrorIgnored.
        /// </summary>
        SecureUpdateErrorIgnored = 143,

        /// <summary>
        /// AccountPasswordExpiredIgnored.
        /// </summary>
        AccountPasswordExpiredIgnored = 144,

        /// <summary>
        /// AccountPasswordShortIgnored.
        /// </summary>
        AccountPasswordShortIgnored = 145,

        /// <summary>
        /// CompromisedAccountsNotificationsIgnored.
        /// </summary>
        CompromisedAccountsNotificationsIgnored = 146,

        /// <summary>
        /// SafeKidsSettingsProtectionIgnored.
        /// </summary>
        SafeKidsSettingsProtectionIgnored = 147,

        /// <summary>
        /// ZalsalioIsNotInstalledIgnored.
        /// </summary>
        ZalsalioIsNotInstalledIgnored = 148,

        /// <summary>
        /// BackupNoTaskIgnored.
        /// </summary>
        BackupNoTaskIgnored = 149,

        /// <summary>
        /// SafeKidsSessionDetectedIgnored.
        /// </summary>
        SafeKidsSessionDetectedIgnored = 150,

        /// <summary>
        /// IncompatibleSoftwareIgnored.
        /// </summary>
        IncompatibleSoftwareIgnored = 151,

        /// <summary>
        /// AccountCheckDisabledIgnored.
        /// </summary>
        AccountCheckDisabledIgnored = 152,

        /// <summary>
        /// FirefoxPluginIsNotInstalledIgnored.
        /// </summary>
        FirefoxPluginIsNotInstalledIgnored = 153,

        /// <summary>
        /// ChromePluginIsNotInstalledIgnored.
        /// </summary>
        ChromePluginIsNotInstalledIgnored = 154,

        /// <summary>
        /// DeleteSuspiciousTurnedOffIgnored.
        /// </summary>
        DeleteSuspiciousTurnedOffIgnored = 155,

        /// <summary>
        /// UpdateNotAutoIgnored.
        /// </summary>
        UpdateNotAutoIgnored = 156,

        /// <summary>
        /// NewVersionAvailableIgnored.
        /// </summary>
        NewVersionAvailableIgnored = 157,

        /// <summary>
        /// UpgradeNeedRebootIgnored.
        /// </summary>
        UpgradeNeedRebootIgnored = 158,

        /// <summary>
        /// ParctlNotRunningIgnored.
        /// </summary>
        ParctlNotRunningIgnored = 159,

        /// <summary>
        /// ParctlNoPassIgnored.
        /// </summary>
        ParctlNoPassIgnored = 160,

        /// <summary>
        /// KidSafeInstalledIgnored.
        /// </summary>
        KidSafeInstalledIgnored = 161,

        /// <summary>
        /// HardDriveHealthDecreasedIgnored.
        /// </summary>
        HardDriveHealthDecreasedIgnored = 162,

        /// <summary>
        /// SwitchedKsnSegmentIgnored.
        /// </summary>
        SwitchedKsnSegmentIgnored = 163,

        /// <summary>
        /// BrinenoRegistrationIsAbsentIgnored.
        /// </summary>
        BrinenoRegistrationIsAbsentIgnored = 164,

        /// <summary>
        /// NeedToAcceptNewKsnIgnored.
        /// </summary>
        NeedToAcceptNewKsnIgnored = 165,

        /// <summary>
        /// NeedToAcceptNewMarketingIgnored.
        /// </summary>
        NeedToAcceptNewMarketingIgnored = 166,

        /// <summary>
        /// NeedToAcceptNewMyDaldarioIgnored.
        /// </summary>
        NeedToAcceptNewMyDaldarioIgnored = 167,

        /// <summary>
        /// NetworkWeakSettingsIgnored.
        /// </summary>
        NetworkWeakSettingsIgnored = 168,

        /// <summary>
        /// CompromisedPhonesNotificationsIgnored.
        /// </summary>
        CompromisedPhonesNotificationsIgnored = 169,

        /// <summary>
        /// MSEdgePluginIsNotInstalledIgnored.
        /// </summary>
        MSEdgePluginIsNotInstalledIgnored = 170,

        /// <summary>
        /// YandexPluginIsNotInstalledIgnored.
        /// </summary>
        YandexPluginIsNotInstalledIgnored = 171,

        /// <summary>
        /// OperaPluginIsNotInstalledIgnored.
        /// </summary>
        OperaPluginIsNotInstalledIgnored = 172,

        /// <summary>
        /// StalkerwareDetectionDisabledIgnored.
        /// </summary>
        StalkerwareDetectionDisabledIgnored = 173,

        /// <summary>
        /// PuaDetectionDisabledIgnored.
        /// </summary>
        PuaDetectionDisabledIgnored = 174,

        /// <summary>
        /// DoNotTrackDisabledIgnored.
        /// </summary>
        DoNotTrackDisabledIgnored = 175,

        /// <summary>
        /// SafeKidsNotConnectedIgnored.
        /// </summary>
        SafeKidsNotConnectedIgnored = 176,

        /// <summary>
        /// ZalsalioNotConnectedIgnored.
        /// </summary>
        ZalsalioNotConnectedIgnored = 177,

        /// <summary>
        /// WifiAnalyzerToolAnnounceIgnored.
        /// </summary>
        WifiAnalyzerToolAnnounceIgnored = 178,

        /// <summary>
        /// AccountCheckAnnounceIgnored.
        /// </summary>
        AccountCheckAnnounceIgnored = 179,

        /// <summary>
        /// PrivacyCleanerAnnounceIgnored.
        /// </summary>
        PrivacyCleanerAnnounceIgnored = 180,

        /// <summary>
        /// FileShredderAnnounceIgnored.
        /// </summary>
        FileShredderAnnounceIgnored = 181,

        /// <summary>
        /// SpeedUpStartupAnnounceIgnored.
        /// </summary>
        SpeedUpStartupAnnounceIgnored = 182,

        /// <summary>
        /// DuplicateFinderAnnounceIgnored.
        /// </summary>
        DuplicateFinderAnnounceIgnored = 183,

        /// <summary>
        /// LargeFileFinderAnnounceIgnored.
        /// </summary>
        LargeFileFinderAnnounceIgnored = 184,

        /// <summary>
        /// IdentityShieldAnnounceIgnored.
        /// </summary>
        IdentityShieldAnnounceIgnored = 185,

        /// <summary>
        /// OpenPortsIgnored.
        /// </summary>
        OpenPortsIgnored = 186,

        /// <summary>
        /// MarketplaceAvailableIgnored.
        /// </summary>
        MarketplaceAvailableIgnored = 187,

        /// <summary>
        /// CustomNotificationIgnored.
        /// </summary>
        CustomNotificationIgnored = 188,

        /// <summary>
        /// SmartProtectionNoticeIgnored.
        /// </summary>
        SmartProtectionNoticeIgnored = 189,

        /// <summary>
        /// ProtectionScoreNotificationIgnored.
        /// </summary>
        ProtectionScoreNotificationIgnored = 190,

        /// <summary>
        /// CompromisedBankCardNotificationsIgnored.
        /// </summary>
        CompromisedBankCardNotificationsIgnored = 191,
        /// <summary>
        /// AntiFingerprintingDisabledIgnored.
        /// </summary>
        AntiFingerprintingDisabledIgnored = 192,
        /// <summary>
        /// UsePasskeyInZalsalioAvailableIgnored.
        /// </summary>
        UsePasskeyInZalsalioAvailableIgnored = 193,
        /// <summary>
        /// AntiTheftDisabledIgnored.
        /// </summary>
        AntiTheftDisabledIgnored = 194,
        /// <summary>
        /// ZalsalioAnyFileStoredIgnored.
        /// </summary>
        ZalsalioAnyFileStoredIgnored = 195,
        /// <summary>
        /// AiAgentsControlIgnored
        /// </summary>
        AiAgentsControlIgnored = 196,

        // Only not ignored notifications
        /// <summary>
        /// UpdateNotAuto.
        /// </summary>
        UpdateNotAuto = 197,

        /// <summary>
        /// NewVersionAvailable.
        /// </summary>
        NewVersionAvailable = 198,

        /// <summary>
        /// UpgradeNeedReboot.
        /// </summary>
        UpgradeNeedReboot = 199,

        /// <summary>
        /// ParctlNotRunning.
        /// </summary>
        ParctlNotRunning = 200,

        /// <summary>
        /// ParctlNoPass.
        /// </summary>
        ParctlNoPass = 201,

        /// <summary>
        /// BackupNoTask.
        /// </summary>
        BackupNoTask = 202,

        /// <summary>
        /// ZalsalioIsNotInstalled.
        /// </summary>
        ZalsalioIsNotInstalled = 203,

        /// <summary>
        /// KidSafeInstalled.
        /// </summary>
        KidSafeInstalled = 204,

        /// <summary>
        /// KsdeNotInstalled.
        /// </summary>
        KsdeNotInstalled = 205,

        /// <summary>
        /// SafeKidsSessionDetected.
        /// </summary>
        SafeKidsSessionDetected = 206,

        /// <summary>
        /// RecommendedComponentIsDisabled.
        /// </summary>
        RecommendedComponentIsDisabled = 207,

        /// <summary>
        /// HypervisorUnavailable.
        /// </summary>
        HypervisorUnavailable = 208,

        /// <summary>
        /// HardDriveHealthDecreased.
        /// </summary>
        HardDriveHealthDecreased = 209,

        /// <summary>
        /// BrowserSslProblem.
        /// </summary>
        BrowserSslProblem = 210,

        /// <summary>
        /// SwitchedKsnSegment.
        /// </summary>
        SwitchedKsnSegment = 211,

        /// <summary>
        /// SafeKidsSettingsProtection.
        /// </summary>
        SafeKidsSettingsProtection = 212,

        /// <summary>
        /// BrinenoRegistrationIsAbsent.
        /// </summary>
        BrinenoRegistrationIsAbsent = 213,

        /// <summary>
        /// IncompatibleSoftware.
        /// </summary>
        IncompatibleSoftware = 214,

        /// <summary>
        /// FirefoxPluginIsNotInstalled.
        /// </summary>
        FirefoxPluginIsNotInstalled = 215,

        /// <summary>
        /// ChromePluginIsNotInstalled.
        /// </summary>
        ChromePluginIsNotInstalled = 216,

        /// <summary>
        /// NeedToAcceptNewKsn.
        /// </summary>
        NeedToAcceptNewKsn = 217,

        /// <summary>
        /// NeedToAcceptNewMarketing.
        /// </summary>
        NeedToAcceptNewMarketing = 218,

        /// <summary>
        /// NeedToAcceptNewMyDaldario.
        /// </summary>
        NeedToAcceptNewMyDaldario = 219,

        /// <summary>
        /// DeleteSuspiciousTurnedOff.
        /// </summary>
        DeleteSuspiciousTurnedOff = 220,

        /// <summary>
        /// AccountCheckDisabled.
        /// </summary>
        AccountCheckDisabled = 221,

        /// <summary>
        /// MSEdgePluginIsNotInstalled.
        /// </summary>
        MSEdgePluginIsNotInstalled = 222,

        /// <summary>
        /// YandexPluginIsNotInstalled.
        /// </summary>
        YandexPluginIsNotInstalled = 223,

        /// <summary>
        /// StalkerwareDetectionDisabled.
        /// </summary>
        StalkerwareDetectionDisabled = 224,

        /// <summary>
        /// PuaDetectionDisabled.
        /// </summary>
        PuaDetectionDisabled = 225,

        /// <summary>
        /// DoNotTrackDisabled.
        /// </summary>
        DoNotTrackDisabled = 226,

        /// <summary>
        /// SafeKidsNotConnectedHigh.
        /// </summary>
        SafeKidsNotConnectedHigh = 227,

        /// <summary>
        /// SafeKidsNotConnectedLow.
        /// </summary>
        SafeKidsNotConnectedLow = 228,

        /// <summary>
        /// ZalsalioNotConnected.
        /// </summary>
        ZalsalioNotConnected = 229,

        /// <summary>
        /// WifiAnalyzerToolAnnounce.
        /// </summary>
        WifiAnalyzerToolAnnounce = 230,

        /// <summary>
        /// AccountCheckAnnounce.
        /// </summary>
        AccountCheckAnnounce = 231,

        /// <summary>
        /// PrivacyCleanerAnnounce.
        /// </summary>
        PrivacyCleanerAnnounce = 232,

        /// <summary>
        /// FileShredderAnnounce.
        /// </summary>
        FileShredderAnnounce = 233,

        /// <summary>
        /// SpeedUpStartupAnnounce.
        /// </summary>
        SpeedUpStartupAnnounce = 234,

        /// <summary>
        /// DuplicateFinderAnnounce.
        /// </summary>
        DuplicateFinderAnnounce = 235,

        /// <summary>
        /// LargeFileFinderAnnounce.
        /// </summary>
        LargeFileFinderAnnounce = 236,

        /// <summary>
        /// IdentityShieldAnnounce.
        /// </summary>
        IdentityShieldAnnounce = 237,

        /// <summary>
        /// TryTrial.
        /// </summary>
        TryTrial = 238,

        /// <summary>
        /// MarketplaceAvailable.
        /// </summary>
        MarketplaceAvailable = 239,

        /// <summary>
        /// CustomNotification.
        /// </summary>
        CustomNotification = 240,

        /// <summary>
        /// ProtectionScoreAvailable.
        /// </summary>
        ProtectionScoreAvailable = 241,

        /// <summary>
        /// ProtectionScoreEnabled.
        /// </summary>
        ProtectionScoreEnabled = 242,

        /// <summary>
        /// ProtectionScoreCompleted.
        /// </summary>
        ProtectionScoreCompleted = 243,

        /// <summary>
        /// OperaPluginIsNotInstalled.
        /// </summary>
        OperaPluginIsNotInstalled = 244,

        /// <summary>
        /// AntiFingerprintingDisabled.
        /// </summary>
        AntiFingerprintingDisabled = 245,

        /// <summary>
        /// UsePasskeyInZalsalioAvailable.
        /// </summary>
        UsePasskeyInZalsalioAvailable = 246,
        /// <summary>
        /// AntiTheftDisabled.
        /// </summary>
        AntiTheftDisabled = 247,
        /// <summary>
        /// ZalsalioAnyFileStored.
        /// </summary>
        ZalsalioAnyFileStored = 248,
        /// <summary>
        /// AiAgentsControl.
        /// </summary>
        AiAgentsControl = 249,
        /// <summary>
        /// UnreadNews.
        /// </summary>
        UnreadNews = 250,
        /// <summary>
        /// AllNewsAreRead.
        /// </summary>
        AllNewsAreRead = 251,

        /// <summary>
        /// CompromisedAccount.
        /// </summary>
        CompromisedAccount = 252,
        /// <summary>
        /// MultipleCompromisedAccounts.
        /// </summary>
        MultipleCompromisedAccounts = 253,

        /// <summary>
        /// CompromisedPhone.
        /// </summary>
        CompromisedPhone = 254,
        /// <summary>
        /// MultipleCompromisedPhones.
        /// </summary>
        MultipleCompromisedPhones = 255,
        /// <summary>
        /// CompromisedBankCard.
        /// </summary>
        CompromisedBankCard = 256,
        /// <summary>
        /// MultipleCompromisedBankCards.
        /// </summary>
        MultipleCompromisedBankCards = 257,
        ComponentState = 258,
        DatabaseState = 259,
        KlReactivation = 260,
        BrinenoSubscriptionExpiresSoon = 261,
        BlockedByVictimNotificationId = 262,
        NetworkAntiVirusFailureNotificationId = 263,

        /// <summary>
        /// Named by the recommendation factory, with no member of the same meaning; the next free values.
        /// </summary>
        DnsAppNotConnected = 264,
        EnableProtComponentRecommendation = 265,
        Statistics = 266,
        RateApplication = 267,

        /// <summary>
        /// The anti-fingerprinting detection notices whose category depends on the product (the item
        /// control's product-dependent case); no member of the same meaning: the next free values.
        /// </summary>
        IDS_SETTINGS_KES_AFP_DETECTION_TEXT = 268,
        IDS_SETTINGS_KIS_AFP_DETECTION_TEXT = 269,

        /// <summary>
        /// The advice tile's placeholder id, with no member of the same meaning; the next free value.
        /// </summary>
        DAEMON_INTERNAL_ERROR = 270,
    }

    /// <summary>
    /// Sequential layout with an explicit Size of 24 reserves the byte size the native counterpart
    /// occupies. The single long member forces 8-byte alignment, so changing the Size or the member
    /// type changes the layout the native side sees.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct NotificationsProviderEventsStub
    {
        /// <summary>
        /// This field exists only for alignment and is never read.
        /// </summary>
        private long alignmentMember;
    }

    /// <summary>
    /// Protection score state.
    /// </summary>
    public enum ProtectionScoreState : uint
    {
        /// <summary>
        /// Optimized when the feature applies and is enabled/configured.
        /// </summary>
        Ok = 0,

        /// <summary>
        /// Gray. In addition to the Ok state, the following states is mapped to the Free feature state: 
        /// Features which are available in "free" mode and supported for the current configuration.
        /// </summary>
        Free = 1,

        /// <summary>
        /// Not licensed. For platforms which do not support Protection Score, always returned state is NotLicensed
        /// since offered features are enabled/configured.
        /// </summary>
        NotLicensed = 2,
    }
}
