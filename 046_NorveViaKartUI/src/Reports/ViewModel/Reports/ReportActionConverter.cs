/*
 * Maps a report event's id to the action shown for it. Eight listed notification ids map to
 * Rolledback, C_NN_OBJECT_NOT_CURED maps to Detected, and every other id falls through to Blocked.
 */
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.Kart.UI.Reports.ViewModel.Reports
{
    public static class ReportActionConverter
    {
        public static ReportAction GetReportAction(this IBaseEvent reportEvent)
        {
            // The match is on the raw integer event id, so an id not listed here, including an
            // unknown one, is reported as Blocked and never causes an error.
            return reportEvent.EventId switch
            {
                (int)KesNotifications.C_NN_OBJECT_IGNORED => ReportAction.Rolledback,
                (int)KesNotifications.C_NN_OBJECT_NOT_LOCALLY_DISINFECTED => ReportAction.Rolledback,
                (int)KesNotifications.C_NN_OBJECT_NOT_DISINFECTED => ReportAction.Rolledback,
                (int)KesNotifications.C_NN_OBJECT_DISINFECTED_AFTER_REBOOT => ReportAction.Rolledback,
                (int)KesNotifications.C_NN_OBJECT_DISINFECTED_AFTER_REBOOT_ON_REMOVE_DISK => ReportAction.Rolledback,
                (int)KesNotifications.DA_CP_INFORMATION_MSG => ReportAction.Rolledback,
                (int)KesNotifications.DA_HIPS_ACTION_ADDED_TO_SEZ => ReportAction.Rolledback,
                (int)KesNotifications.DA_BB_MEMORY_ACCESS => ReportAction.Rolledback,
                (int)KesNotifications.C_NN_OBJECT_NOT_CURED => ReportAction.Detected,
                _ => ReportAction.Blocked,
            };
        }
    }
}
