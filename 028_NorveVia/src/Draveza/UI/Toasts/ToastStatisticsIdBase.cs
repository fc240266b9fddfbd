/*
 * Lists fourteen toast kinds (threat, state, license and message toasts), valued 0 to 13.
 */
namespace NorveVia.Kis.UI.Toasts
{
    public enum ToastStatisticsIdBase
    {
        /// <summary>
        /// Values are implicit, so reordering shifts every later one.
        /// </summary>
        ToastThreatsDetect,
        ToastThreatsActiveDetect,
        ToastThreatsHips,
        ToastThreatsTrafficMonitor,
        ToastProtectionState,
        ToastBasesState,
        ToastLicenseState,
        ToastLicenseEndOfLicense,
        /// <summary>
        /// The Ipm messages take values 8 to 10.
        /// </summary>
        ToastMessageIpmNotification,
        ToastMessageIpmNews,
        ToastMessageIpmLicenseMessageBox,
        ToastMessageRegistration,
        ToastMessageUcpRegistration,
        ToastMessageOemWelcomePage
    }
}
