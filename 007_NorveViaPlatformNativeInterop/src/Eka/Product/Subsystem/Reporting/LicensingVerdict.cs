/*
 * Licensing verdicts, numbered by position after Unknown at -1. HighRiskTasksNotRunning is 0,
 * KeyInvalid is 11 and KeyGracePeriod is 19.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum LicensingVerdict
    {
        Unknown = -1,

        HighRiskTasksNotRunning,

        HighRiskTasksDisabled,

        NonSubscriptionKeyAboutExpiration,

        NonSubscriptionKeyAboutExpirationDaysLeft,

        KeyExpiredSubscription,

        KeyExpiredLicence,

        NonSubscriptionKeyWillBeExpired,

        NonSubscriptionKeyWillBeExpiredDaysLeft,

        /// <summary>
        /// The three KeyBlackListGracePeriod variants take 8, 9 and 10. Inserting any member above
        /// them shifts these and every later value.
        /// </summary>
        KeyBlackListGracePeriod,

        KeyBlackListGracePeriodLessDayLeft,

        KeyBlackListGracePeriodDaysLeft,

        KeyInvalid,

        KeyInvalidInvalidBlacklist,

        KeyInvalidIllegalUpdate,

        KeyInvalidInconsistentUpdate,

        KeyInvalidKeyCreationDateInvalid,

        KeyInvalidKeyInstallDateInvalid,

        KeyInvalidReinstallProduct,

        KeySuspended,

        KeyGracePeriod
    }
}
