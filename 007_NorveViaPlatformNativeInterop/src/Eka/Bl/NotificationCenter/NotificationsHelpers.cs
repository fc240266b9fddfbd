/*
 * Answers questions about a NotificationId from its value: whether it falls in the ignored or
 * recommendation range, which ignored id stands for it, whether it is a news or threat id, what
 * its default priority is, and which payload type travels with it. The range tests compare the
 * enum's underlying numbers, so their answers depend on how the enum orders its members.
 * TryGetIgnoredNotificationId builds a member name as text and confirms the result with
 * IsIgnoredNotification. TryGetDataType wraps the private GetDataType switch and turns both its
 * NoData and its null answers into false. All methods are static and keep no state.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    public class NotificationsHelpers
    {
        public static NotificationCategoryId GetNotificationCategory(NotificationId notification)
        {
            return NotificationCategoryId.NotDefined;
        }

        /// <summary>
        /// The ignored counterparts stand in one block of the enum, from IgnoredProblem to
        /// AiAgentsControlIgnored.
        /// </summary>
        public static bool IsIgnoredNotification(NotificationId notification)
        {
            // Both bounds are inclusive and compared as numbers, so an id placed between them
            // counts as ignored whatever its name, and one placed outside does not, even if its
            // name ends in Ignored.
            return notification >= NotificationId.IgnoredProblem && notification <= NotificationId.AiAgentsControlIgnored;
        }

        /// <summary>
        /// The recommendations are the block of the enum that follows the ignored block, from
        /// UpdateNotAuto to AiAgentsControl (their ignored counterparts stand in the same order);
        /// a reading of the enum's layout, no list of recommendations is given.
        /// </summary>
        public static bool IsRecommendationNotification(NotificationId notification)
        {
            // Inclusive bounds compared as numbers, as in IsIgnoredNotification; an id numbered
            // between UpdateNotAuto and AiAgentsControl counts as a recommendation whatever its
            // name.
            return notification >= NotificationId.UpdateNotAuto && notification <= NotificationId.AiAgentsControl;
        }

        /// <summary>
        /// The ignored id is the one named like the id with "Ignored" appended; both SafeKids
        /// "not connected" ids share SafeKidsNotConnectedIgnored. False where the id has none.
        /// </summary>
        public static bool TryGetIgnoredNotificationId(NotificationId notification, out NotificationId ignoredNotification)
        {
            // The name rule below would look for names ending in HighIgnored and LowIgnored, so
            // these two ids are mapped by hand to their shared ignored id before that rule runs.
            if (notification == NotificationId.SafeKidsNotConnectedHigh || notification == NotificationId.SafeKidsNotConnectedLow)
            {
                ignoredNotification = NotificationId.SafeKidsNotConnectedIgnored;
                return true;
            }
            // Concatenation uses the enum's ToString, which gives the member name for a defined
            // value: HypervisorUnavailable becomes "HypervisorUnavailableIgnored", which parses to
            // an id inside the ignored range, so the result is true. This Enum.TryParse overload
            // is case-sensitive. When the parse succeeds but the id lies outside the ignored
            // block, false is returned while ignoredNotification still holds that parsed id, so
            // read it only on true.
            return Enum.TryParse(notification + "Ignored", out ignoredNotification) && IsIgnoredNotification(ignoredNotification);
        }

        /// <summary>
        /// The news ids: the two that carry the IPM news payload (see GetDataType).
        /// </summary>
        public static bool IsIpmNewsNotification(NotificationId notification)
        {
            // Compares against the two ids directly, so unlike the ignored and recommendation
            // tests it does not depend on where they sit in the enum.
            return notification == NotificationId.UnreadNews || notification == NotificationId.AllNewsAreRead;
        }

        /// <summary>
        /// The threat ids: those that carry a ThreatData or ThreatGroupData payload and the
        /// payload-less threat states beside them (reboot needed, network blocked, no threats; see
        /// GetDataType).
        /// </summary>
        public static bool IsThreatsNotification(NotificationId notification)
        {
            // These ten ids are exactly the ten threat cases that GetDataType lists together, from
            // ThreatsNeedReboot to NoThreats; any other value, including an undefined one, gives
            // false.
            switch (notification)
            {
                case NotificationId.ThreatsNeedReboot:
                case NotificationId.ThreatsMalwareUntreated:
                case NotificationId.ThreatsSuspiciousUntreated:
                case NotificationId.ThreatsPackedUntreated:
                case NotificationId.ThreatsRiskwareUntreated:
                case NotificationId.ThreatsAdwareUntreated:
                case NotificationId.ThreatsRiskwareMonitoringSoftwareUntreated:
                case NotificationId.ThreatNetworkBlocked:
                case NotificationId.ThreatGroup:
                case NotificationId.NoThreats:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The default display priority (lower shows first): the id's place in the enum, whose
        /// blocks run from licence and threat states to recommendations (a choice: no priority
        /// table is given).
        /// </summary>
        public static uint GetNotificationPriority(NotificationId notification)
        {
            // The cast keeps the underlying number unchanged: an id numbered 12 gets priority 12
            // and shows before one numbered 40, so inserting or reordering enum members shifts the
            // priorities.
            return (uint)notification;
        }

        /// <summary>
        /// True only for a concrete payload type; for example, ThreatGroup yields
        /// typeof(ThreatGroupData) and true.
        /// </summary>
        public static bool TryGetDataType(NotificationId notification, out Type dataType)
        {
            // May be null when the id falls to the default branch; the check below treats null
            // like typeof(NoData), so an unmapped id reports no payload type.
            var type = GetDataType(notification);
            if (type != null && type != typeof(NoData))
            {
                dataType = type;
                return true;
            }
            // Reached both for NoData ids such as ThreatsNeedReboot or ProtectionOk and for
            // unlisted ids, so a false result does not tell a known id without payload from an
            // unknown one.
            dataType = null;
            return false;
        }

        private static Type GetDataType(NotificationId notification)
        {
            // Only maps ids to Type objects; nothing here builds, reads or checks a payload.
            switch (notification)
            {
                // Among the licence ids the two types alternate by id: every Blocked variant
                // returns FunctionalityLevel and every Grace and Downgrade variant returns
                // LicenseData, while the Expired variants differ, with FreeExpired and
                // SubscriptionExpired returning LicenseData and TrialExpired, BetaExpired and
                // ActiveExpired returning FunctionalityLevel.
                case NotificationId.NotActivated: return typeof(FunctionalityLevel);
                case NotificationId.IpmLicenseNotification: return typeof(IpmLicenseNotificationData);
                case NotificationId.Trial: return typeof(LicenseData);
                case NotificationId.TrialExpired: return typeof(FunctionalityLevel);
                case NotificationId.TrialGrace: return typeof(LicenseData);
                case NotificationId.TrialDowngrade: return typeof(LicenseData);
                case NotificationId.Free: return typeof(LicenseData);
                case NotificationId.FreeExpired: return typeof(LicenseData);
                case NotificationId.FreeGrace: return typeof(LicenseData);
                case NotificationId.FreeDowngrade: return typeof(LicenseData);
                case NotificationId.FreeBlocked: return typeof(FunctionalityLevel);
                case NotificationId.FreeCodeWaitActivationCritical: return typeof(FunctionalityLevel);
                case NotificationId.FreeCodeActivationProblem: return typeof(FunctionalityLevel);
                case NotificationId.Beta: return typeof(LicenseData);
                case NotificationId.BetaExpired: return typeof(FunctionalityLevel);
                case NotificationId.InvalidKeyCreationDate: return typeof(FunctionalityLevel);
                case NotificationId.InvalidActivationDate: return typeof(FunctionalityLevel);
                case NotificationId.InvalidKey: return typeof(FunctionalityLevel);
                case NotificationId.Reinstall: return typeof(FunctionalityLevel);
                case NotificationId.BrokenBlacklist: return typeof(FunctionalityLevel);
                case NotificationId.CorruptedBases: return typeof(FunctionalityLevel);
                case NotificationId.BasesDateMismatch: return typeof(FunctionalityLevel);
                case NotificationId.ActiveExpired: return typeof(FunctionalityLevel);
                case NotificationId.ActiveDowngrade: return typeof(LicenseData);
                case NotificationId.ActiveGrace: return typeof(LicenseData);
                case NotificationId.ActiveBlocked: return typeof(FunctionalityLevel);
                case NotificationId.LicenseViolated: return typeof(FunctionalityLevel);
                case NotificationId.SubscriptionExpired: return typeof(LicenseData);
                case NotificationId.SubscriptionBlocked: return typeof(FunctionalityLevel);
                case NotificationId.SubscriptionViolated: return typeof(FunctionalityLevel);
                case NotificationId.SubscriptionGrace: return typeof(LicenseData);
                case NotificationId.SubscriptionProtectionGrace: return typeof(LicenseData);
                case NotificationId.SubscriptionSuspended: return typeof(LicenseData);
                case NotificationId.SubscriptionUpdateFailed: return typeof(FunctionalityLevel);
                case NotificationId.SubscriptionDowngrade: return typeof(LicenseData);
                // ReservedCodeData is qualified with bl.notification_center, and the three
                // reserved portal licence ids further down share a different type,
                // ReservedPortalLicenseData.
                case NotificationId.ReserveCodeActivationProblem: return typeof(bl.notification_center.ReservedCodeData);
                case NotificationId.LicenseOk: return typeof(FunctionalityLevel);
                // The account binding and unbinding ids, their Trial-prefixed twins and
                // LicenseObsolete all return FunctionalityLevel.
                case NotificationId.MasterUnboundLicenseFromYourAccount: return typeof(FunctionalityLevel);
                case NotificationId.MasterAccountUnboundLicenseFromHisAccount: return typeof(FunctionalityLevel);
                case NotificationId.UserUnboundLicenseFromAccount: return typeof(FunctionalityLevel);
                case NotificationId.MasterUnboundLicenseFromService: return typeof(FunctionalityLevel);
                case NotificationId.UserUnboundLicenseFromService: return typeof(FunctionalityLevel);
                case NotificationId.MasterRemovedHisAccount: return typeof(FunctionalityLevel);
                case NotificationId.LicenseWillBeReplacedByCommercialOnMasterAccount: return typeof(FunctionalityLevel);
                case NotificationId.LicenseWillBeReplacedByCommercialOnSubaccount: return typeof(FunctionalityLevel);
                case NotificationId.FreeLicenseWillBeReplacedInSubaccount: return typeof(FunctionalityLevel);
                case NotificationId.FreeLicenseWillNotBeReplacedInSubaccount: return typeof(FunctionalityLevel);
                case NotificationId.LicenseTierDowngradedInSubaccount: return typeof(FunctionalityLevel);
                case NotificationId.RemoveFromNonOwnerAccountAfterConvertion: return typeof(FunctionalityLevel);
                case NotificationId.LicenseDowngradedToFreeInMasterAccount: return typeof(FunctionalityLevel);
                case NotificationId.LicenseDowngradedInMasterAccount: return typeof(FunctionalityLevel);
                case NotificationId.LicenseDowngradedInSubaccount: return typeof(FunctionalityLevel);
                case NotificationId.LicenseUnboundReasonUnknown: return typeof(FunctionalityLevel);
                case NotificationId.TrialMasterUnboundLicenseFromYourAccount: return typeof(FunctionalityLevel);
                case NotificationId.TrialMasterAccountUnboundLicenseFromHisAccount: return typeof(FunctionalityLevel);
                case NotificationId.TrialUserUnboundLicenseFromAccount: return typeof(FunctionalityLevel);
                case NotificationId.TrialMasterUnboundLicenseFromService: return typeof(FunctionalityLevel);
                case NotificationId.TrialUserUnboundLicenseFromService: return typeof(FunctionalityLevel);
                case NotificationId.TrialMasterRemovedHisAccount: return typeof(FunctionalityLevel);
                case NotificationId.TrialLicenseWillBeReplacedByCommercialOnMasterAccount: return typeof(FunctionalityLevel);
                case NotificationId.TrialLicenseWillBeReplacedByCommercialOnSubaccount: return typeof(FunctionalityLevel);
                case NotificationId.TrialLicenseTierDowngradedInSubaccount: return typeof(FunctionalityLevel);
                case NotificationId.TrialLicenseUnboundReasonUnknown: return typeof(FunctionalityLevel);
                case NotificationId.LicenseObsolete: return typeof(FunctionalityLevel);
                // From ReactivationExpected through SubscriptionActiveBillingFailureTOO, every
                // case returns LicenseData.
                case NotificationId.ReactivationExpected: return typeof(LicenseData);
                case NotificationId.ReactivationInProgress: return typeof(LicenseData);
                case NotificationId.SubscriptionWillBeSuspended: return typeof(LicenseData);
                case NotificationId.SubscriptionRefused: return typeof(LicenseData);
                case NotificationId.SubscriptionSoftCanceled: return typeof(LicenseData);
                case NotificationId.SubscriptionSoftCanceledInGrace: return typeof(LicenseData);
                case NotificationId.SubscriptionSoftCanceledExpired: return typeof(LicenseData);
                case NotificationId.TrialOptOutCommercialActive: return typeof(LicenseData);
                case NotificationId.TrialOptOutSubscriptionActive: return typeof(LicenseData);
                case NotificationId.TrialOptOutSubscriptionGrace: return typeof(LicenseData);
                case NotificationId.TrialOptOutCanceledSubscriptionActive: return typeof(LicenseData);
                case NotificationId.TrialOptOutCanceledSubscriptionGrace: return typeof(LicenseData);
                case NotificationId.SubscriptionActiveBillingFailure: return typeof(LicenseData);
                case NotificationId.SubscriptionActiveBillingFailureTOO: return typeof(LicenseData);
                case NotificationId.ReservedPortalLicenseAvailable: return typeof(ReservedPortalLicenseData);
                case NotificationId.ReservedPortalLicenseActivationError: return typeof(ReservedPortalLicenseData);
                case NotificationId.ReservedPortalLicenseNotActivated: return typeof(ReservedPortalLicenseData);
                // ThreatsNeedReboot, ThreatNetworkBlocked and NoThreats return NoData, the six
                // untreated ids return ThreatData and ThreatGroup returns ThreatGroupData;
                // IsThreatsNotification accepts exactly these ten ids.
                case NotificationId.ThreatsNeedReboot: return typeof(NoData);
                case NotificationId.ThreatsMalwareUntreated: return typeof(ThreatData);
                case NotificationId.ThreatsSuspiciousUntreated: return typeof(ThreatData);
                case NotificationId.ThreatsPackedUntreated: return typeof(ThreatData);
                case NotificationId.ThreatsRiskwareUntreated: return typeof(ThreatData);
                case NotificationId.ThreatsAdwareUntreated: return typeof(ThreatData);
                case NotificationId.ThreatsRiskwareMonitoringSoftwareUntreated: return typeof(ThreatData);
                case NotificationId.ThreatNetworkBlocked: return typeof(NoData);
                case NotificationId.ThreatGroup: return typeof(ThreatGroupData);
                case NotificationId.NoThreats: return typeof(NoData);
                case NotificationId.ThirdPartyUpdatesAvailable: return typeof(ThirdPartyUpdatesData);
                // Every bases state from BasesCorrupted to EolActivated returns
                // FunctionalityLevel, as the licence failures above do.
                case NotificationId.BasesCorrupted: return typeof(FunctionalityLevel);
                case NotificationId.BasesVeryOld: return typeof(FunctionalityLevel);
                case NotificationId.BasesOld: return typeof(FunctionalityLevel);
                case NotificationId.BasesVeryOldGrace: return typeof(FunctionalityLevel);
                case NotificationId.BasesOldGrace: return typeof(FunctionalityLevel);
                case NotificationId.BasesUpdatedAndRebootNeeded: return typeof(FunctionalityLevel);
                case NotificationId.BasesUpdatedAndRestartNeeded: return typeof(FunctionalityLevel);
                case NotificationId.SomeBasesNeedUpdate: return typeof(FunctionalityLevel);
                case NotificationId.BasesUpdateInProgress: return typeof(FunctionalityLevel);
                case NotificationId.ObsoletteBasesUpdateInProgress: return typeof(FunctionalityLevel);
                case NotificationId.BasesRollbackInProgress: return typeof(FunctionalityLevel);
                case NotificationId.ObsoletteBasesRollbackInProgress: return typeof(FunctionalityLevel);
                case NotificationId.BasesRelevant: return typeof(FunctionalityLevel);
                case NotificationId.BasesLimited: return typeof(FunctionalityLevel);
                case NotificationId.BasesLimitedGrace: return typeof(FunctionalityLevel);
                case NotificationId.EolActivated: return typeof(FunctionalityLevel);
                case NotificationId.WeakSettingsGroup: return typeof(WeakSettingsGroupData);
                // These three task ids return ProtectionData, as do ComponentNeedReboot,
                // BehaviorDetectionDisabled, IgnoredProblem and RecommendedComponentIsDisabled
                // further down.
                case NotificationId.HighRiskTasksDisabled: return typeof(ProtectionData);
                case NotificationId.TaskDisabled: return typeof(ProtectionData);
                case NotificationId.TaskDisabledLicenseIssue: return typeof(ProtectionData);
                // From ProtectionMalfunction to ProtectionOk every id returns NoData, so
                // TryGetDataType reports false for all of them.
                case NotificationId.ProtectionMalfunction: return typeof(NoData);
                case NotificationId.ProtectionPaused: return typeof(NoData);
                case NotificationId.ProtectionDisabled: return typeof(NoData);
                case NotificationId.FirewallBlockAll: return typeof(NoData);
                case NotificationId.SelfDefenceDisabled: return typeof(NoData);
                case NotificationId.AutorunDisabled: return typeof(NoData);
                case NotificationId.ProtectionSafeMode: return typeof(NoData);
                case NotificationId.ProtectionImportantOk: return typeof(NoData);
                case NotificationId.ProtectionOk: return typeof(NoData);
                case NotificationId.ComponentNeedReboot: return typeof(ProtectionData);
                // From here to DeviceGuardLegacyDrivers the ids return NoData except
                // AccountPasswordExpired, NetworkWeakSetting, OpenPorts and
                // BehaviorDetectionDisabled.
                case NotificationId.NotDefaultSecurityApplication: return typeof(NoData);
                case NotificationId.AdaptationFailed: return typeof(NoData);
                case NotificationId.RemoteAccessToolkitsEnabled: return typeof(NoData);
                case NotificationId.SecureUpdateError: return typeof(NoData);
                // AccountPasswordExpired carries AccountPasswordProblemData while
                // AccountPasswordShort carries none; their ignored ids keep the same split.
                case NotificationId.AccountPasswordExpired: return typeof(AccountPasswordProblemData);
                case NotificationId.AccountPasswordShort: return typeof(NoData);
                case NotificationId.DebuggingEnabled: return typeof(NoData);
                case NotificationId.OsUpgradeNeedReboot: return typeof(NoData);
                // NetworkWeakSetting and NetworkWeakSettingsIgnored both return
                // NetworkWeakSettingsData, and both OpenPorts ids return OpenPortsData.
                case NotificationId.NetworkWeakSetting: return typeof(NetworkWeakSettingsData);
                case NotificationId.OpenPorts: return typeof(OpenPortsData);
                case NotificationId.BehaviorDetectionDisabled: return typeof(ProtectionData);
                case NotificationId.SmartProtectionNotice: return typeof(NoData);
                case NotificationId.DeviceGuardLegacyDrivers: return typeof(NoData);
                // The ignored ids start here and run to AiAgentsControlIgnored, the same names
                // that bound IsIgnoredNotification. Each one whose counterpart is also listed
                // keeps that counterpart's payload type; for example, HypervisorUnavailableIgnored
                // and HypervisorUnavailable both return HypervisorData.
                case NotificationId.IgnoredProblem: return typeof(ProtectionData);
                case NotificationId.KsdeNotInstalledIgnored: return typeof(NoData);
                case NotificationId.ThirdPartyUpdatesAvailableIgnored: return typeof(ThirdPartyUpdatesData);
                // WeakSettingsIgnored has a payload type of its own, WeakSettingsIgnoredData, not
                // the WeakSettingsGroupData that WeakSettingsGroup returns.
                case NotificationId.WeakSettingsIgnored: return typeof(WeakSettingsIgnoredData);
                case NotificationId.HypervisorUnavailableIgnored: return typeof(HypervisorData);
                case NotificationId.AdaptationFailedIgnored: return typeof(NoData);
                case NotificationId.BrowserSslProblemIgnored: return typeof(BrowserSslProblemData);
                case NotificationId.RemoteAccessToolkitsEnabledIgnored: return typeof(NoData);
                case NotificationId.SecureUpdateErrorIgnored: return typeof(NoData);
                case NotificationId.AccountPasswordExpiredIgnored: return typeof(AccountPasswordProblemData);
                case NotificationId.AccountPasswordShortIgnored: return typeof(NoData);
                case NotificationId.CompromisedAccountsNotificationsIgnored: return typeof(NoData);
                case NotificationId.SafeKidsSettingsProtectionIgnored: return typeof(NoData);
                case NotificationId.ZalsalioIsNotInstalledIgnored: return typeof(NoData);
                case NotificationId.BackupNoTaskIgnored: return typeof(NoData);
                case NotificationId.SafeKidsSessionDetectedIgnored: return typeof(NoData);
                case NotificationId.IncompatibleSoftwareIgnored: return typeof(IncompatibleSoftwareData);
                case NotificationId.AccountCheckDisabledIgnored: return typeof(NoData);
                case NotificationId.FirefoxPluginIsNotInstalledIgnored: return typeof(NoData);
                case NotificationId.ChromePluginIsNotInstalledIgnored: return typeof(NoData);
                case NotificationId.DeleteSuspiciousTurnedOffIgnored: return typeof(NoData);
                case NotificationId.UpdateNotAutoIgnored: return typeof(NoData);
                case NotificationId.NewVersionAvailableIgnored: return typeof(NoData);
                case NotificationId.UpgradeNeedRebootIgnored: return typeof(NoData);
                case NotificationId.ParctlNotRunningIgnored: return typeof(NoData);
                case NotificationId.ParctlNoPassIgnored: return typeof(NoData);
                case NotificationId.KidSafeInstalledIgnored: return typeof(NoData);
                case NotificationId.HardDriveHealthDecreasedIgnored: return typeof(HardDriveHealthData);
                case NotificationId.SwitchedKsnSegmentIgnored: return typeof(SwitchedKSNSegmentData);
                case NotificationId.BrinenoRegistrationIsAbsentIgnored: return typeof(NoData);
                case NotificationId.NeedToAcceptNewKsnIgnored: return typeof(NoData);
                case NotificationId.NeedToAcceptNewMarketingIgnored: return typeof(NoData);
                case NotificationId.NeedToAcceptNewMyDaldarioIgnored: return typeof(NoData);
                case NotificationId.NetworkWeakSettingsIgnored: return typeof(NetworkWeakSettingsData);
                case NotificationId.CompromisedPhonesNotificationsIgnored: return typeof(NoData);
                case NotificationId.MSEdgePluginIsNotInstalledIgnored: return typeof(NoData);
                case NotificationId.YandexPluginIsNotInstalledIgnored: return typeof(NoData);
                case NotificationId.OperaPluginIsNotInstalledIgnored: return typeof(NoData);
                case NotificationId.StalkerwareDetectionDisabledIgnored: return typeof(NoData);
                case NotificationId.PuaDetectionDisabledIgnored: return typeof(NoData);
                case NotificationId.DoNotTrackDisabledIgnored: return typeof(NoData);
                // This is the id TryGetIgnoredNotificationId returns for both
                // SafeKidsNotConnectedHigh and SafeKidsNotConnectedLow, all three returning
                // NoData.
                case NotificationId.SafeKidsNotConnectedIgnored: return typeof(NoData);
                case NotificationId.ZalsalioNotConnectedIgnored: return typeof(NoData);
                case NotificationId.WifiAnalyzerToolAnnounceIgnored: return typeof(NoData);
                case NotificationId.AccountCheckAnnounceIgnored: return typeof(NoData);
                case NotificationId.PrivacyCleanerAnnounceIgnored: return typeof(NoData);
                case NotificationId.FileShredderAnnounceIgnored: return typeof(NoData);
                case NotificationId.SpeedUpStartupAnnounceIgnored: return typeof(NoData);
                case NotificationId.DuplicateFinderAnnounceIgnored: return typeof(NoData);
                case NotificationId.LargeFileFinderAnnounceIgnored: return typeof(NoData);
                case NotificationId.IdentityShieldAnnounceIgnored: return typeof(NoData);
                case NotificationId.OpenPortsIgnored: return typeof(OpenPortsData);
                case NotificationId.MarketplaceAvailableIgnored: return typeof(NoData);
                case NotificationId.CustomNotificationIgnored: return typeof(CustomNotificationData);
                case NotificationId.SmartProtectionNoticeIgnored: return typeof(NoData);
                case NotificationId.ProtectionScoreNotificationIgnored: return typeof(NoData);
                case NotificationId.CompromisedBankCardNotificationsIgnored: return typeof(NoData);
                case NotificationId.AntiFingerprintingDisabledIgnored: return typeof(NoData);
                case NotificationId.UsePasskeyInZalsalioAvailableIgnored: return typeof(NoData);
                case NotificationId.AntiTheftDisabledIgnored: return typeof(NoData);
                case NotificationId.ZalsalioAnyFileStoredIgnored: return typeof(NoData);
                case NotificationId.AiAgentsControlIgnored: return typeof(NoData);
                // The recommendation ids start here and run to AiAgentsControl, the bounds
                // IsRecommendationNotification tests. Most return NoData, and where one with a
                // payload has an ignored counterpart above, both share the same payload type.
                case NotificationId.UpdateNotAuto: return typeof(NoData);
                case NotificationId.NewVersionAvailable: return typeof(NoData);
                case NotificationId.UpgradeNeedReboot: return typeof(NoData);
                case NotificationId.ParctlNotRunning: return typeof(NoData);
                case NotificationId.ParctlNoPass: return typeof(NoData);
                case NotificationId.BackupNoTask: return typeof(NoData);
                case NotificationId.ZalsalioIsNotInstalled: return typeof(NoData);
                case NotificationId.KidSafeInstalled: return typeof(NoData);
                case NotificationId.KsdeNotInstalled: return typeof(NoData);
                case NotificationId.SafeKidsSessionDetected: return typeof(NoData);
                case NotificationId.RecommendedComponentIsDisabled: return typeof(ProtectionData);
                case NotificationId.HypervisorUnavailable: return typeof(HypervisorData);
                case NotificationId.HardDriveHealthDecreased: return typeof(HardDriveHealthData);
                case NotificationId.BrowserSslProblem: return typeof(BrowserSslProblemData);
                case NotificationId.SwitchedKsnSegment: return typeof(SwitchedKSNSegmentData);
                case NotificationId.SafeKidsSettingsProtection: return typeof(NoData);
                case NotificationId.BrinenoRegistrationIsAbsent: return typeof(NoData);
                case NotificationId.IncompatibleSoftware: return typeof(IncompatibleSoftwareData);
                case NotificationId.FirefoxPluginIsNotInstalled: return typeof(NoData);
                case NotificationId.ChromePluginIsNotInstalled: return typeof(NoData);
                case NotificationId.NeedToAcceptNewKsn: return typeof(NoData);
                case NotificationId.NeedToAcceptNewMarketing: return typeof(NoData);
                case NotificationId.NeedToAcceptNewMyDaldario: return typeof(NoData);
                case NotificationId.DeleteSuspiciousTurnedOff: return typeof(NoData);
                case NotificationId.AccountCheckDisabled: return typeof(NoData);
                case NotificationId.MSEdgePluginIsNotInstalled: return typeof(NoData);
                case NotificationId.YandexPluginIsNotInstalled: return typeof(NoData);
                case NotificationId.StalkerwareDetectionDisabled: return typeof(NoData);
                case NotificationId.PuaDetectionDisabled: return typeof(NoData);
                case NotificationId.DoNotTrackDisabled: return typeof(NoData);
                case NotificationId.SafeKidsNotConnectedHigh: return typeof(NoData);
                case NotificationId.SafeKidsNotConnectedLow: return typeof(NoData);
                case NotificationId.ZalsalioNotConnected: return typeof(NoData);
                case NotificationId.WifiAnalyzerToolAnnounce: return typeof(NoData);
                case NotificationId.AccountCheckAnnounce: return typeof(NoData);
                case NotificationId.PrivacyCleanerAnnounce: return typeof(NoData);
                case NotificationId.FileShredderAnnounce: return typeof(NoData);
                case NotificationId.SpeedUpStartupAnnounce: return typeof(NoData);
                case NotificationId.DuplicateFinderAnnounce: return typeof(NoData);
                case NotificationId.LargeFileFinderAnnounce: return typeof(NoData);
                case NotificationId.IdentityShieldAnnounce: return typeof(NoData);
                case NotificationId.TryTrial: return typeof(NoData);
                case NotificationId.MarketplaceAvailable: return typeof(NoData);
                case NotificationId.CustomNotification: return typeof(CustomNotificationData);
                case NotificationId.ProtectionScoreAvailable: return typeof(NoData);
                // Of the three protection score ids only ProtectionScoreEnabled carries a payload;
                // ProtectionScoreAvailable and ProtectionScoreCompleted return NoData.
                case NotificationId.ProtectionScoreEnabled: return typeof(ProtectionScoreData);
                case NotificationId.ProtectionScoreCompleted: return typeof(NoData);
                case NotificationId.OperaPluginIsNotInstalled: return typeof(NoData);
                case NotificationId.AntiFingerprintingDisabled: return typeof(NoData);
                case NotificationId.UsePasskeyInZalsalioAvailable: return typeof(NoData);
                case NotificationId.AntiTheftDisabled: return typeof(NoData);
                case NotificationId.ZalsalioAnyFileStored: return typeof(NoData);
                case NotificationId.AiAgentsControl: return typeof(NoData);
                // The two ids IsIpmNewsNotification tests share IpmNewsNotificationData, qualified
                // with product_platform.ipm.notification_center.
                case NotificationId.UnreadNews: return typeof(product_platform.ipm.notification_center.IpmNewsNotificationData);
                case NotificationId.AllNewsAreRead: return typeof(product_platform.ipm.notification_center.IpmNewsNotificationData);
                // Single and multiple ids pair up: CompromisedAccount, CompromisedPhone and
                // CompromisedBankCard return CompromisedAccountData, and their Multiple forms
                // return MultipleCompromisedAccountsData.
                case NotificationId.CompromisedAccount: return typeof(CompromisedAccountData);
                case NotificationId.MultipleCompromisedAccounts: return typeof(MultipleCompromisedAccountsData);
                case NotificationId.CompromisedPhone: return typeof(CompromisedAccountData);
                case NotificationId.MultipleCompromisedPhones: return typeof(MultipleCompromisedAccountsData);
                case NotificationId.CompromisedBankCard: return typeof(CompromisedAccountData);
                case NotificationId.MultipleCompromisedBankCards: return typeof(MultipleCompromisedAccountsData);
                // Unlisted ids yield null, not NoData; TryGetDataType then reports false with a
                // null type.
                default: return null;
            }
        }
    }
}
