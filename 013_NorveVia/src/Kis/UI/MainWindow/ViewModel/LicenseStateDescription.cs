/*
 * Names the license and subscription situations the main window can describe, with the
 * subscription cases first and the license cases after them.
 */
namespace NorveVia.Kis.UI.MainWindow.ViewModel
{
    public enum LicenseStateDescription
    {
        /// <summary>
        /// Only this member has an explicit value; each later member takes the next integer, so
        /// inserting or reordering members renumbers every member after it.
        /// </summary>
        SubscriptionActiveWithDays = 0,
        SubscriptionActiveExpiresToday,
        SubscriptionActive,
        SubscriptionActivated,
        SubscriptionHasWarning,
        SubscriptionHasIssue,
        SubscriptionSuspended,
        SubscriptionExpired,
        SubscriptionGracePeriod,
        SubscriptionDowngradeMode,
        SubscriptionViolated,
        SubscriptionUpdateFailed,
        /// <summary>
        /// The license cases start here at 12.
        /// </summary>
        LicenseActiveWithDays,
        LicenseActiveExpiresToday,
        LicenseWaitForActivation,
        LicenseAbsent,
        LicenseHasWarningForActiveLicense,
        LicenseHasWarningForReserveLicense,
        LicenseExpired,
        LicenseHasIssue,
        LicenseKeyLocked,
        LicenseReserveCodeIssue,
        LicenseGracePeriod,
        LicenseDowngradeMode
    }
}
