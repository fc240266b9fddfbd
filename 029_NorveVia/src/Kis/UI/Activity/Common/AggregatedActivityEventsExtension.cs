/*
 * Maps an aggregated activity event to the kind of aggregation it supports. The event id is read
 * as a notification code, and for the two detection codes the event data is checked as well.
 * IsAggregabilityAvailable builds on that mapping and treats a NotSupported result as not
 * aggregatable.
 */
using NorveVia.Kis.UI.Activity.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl.Reporting;
using NorveVia.Platform.NativeInterop.Notifications;

namespace NorveVia.Kis.UI.Activity.Common
{
    public static class AggregatedActivityEventsExtension
    {
        public static AggregationType GetAggregationType(this AggregatedActivityEvent activityEvent)
        {
            switch ((KisNotifications)activityEvent.EventId)
            {
                case KisNotifications.KL_CFG_GAME_MODE_ACTIVATED:
                case KisNotifications.KL_CFG_GAME_MODE_DEACTIVATED:
                    return AggregationType.Game;
                case KisNotifications.KL_NFY_EVENT_OBJECT_DETECTED:
                    // A detection event aggregates only when its data equals the None value of
                    // Type; any other value breaks out of the switch and ends as NotSupported.
                    if (activityEvent.EventData == (uint)Type.None)
                    {
                        return AggregationType.RiskwareDetectedNone;
                    }
                    break;
                case KisNotifications.KL_NFY_EVENT_INFECTED_OBJECT_DETECTED:
                    // The same rule applies to infected-object detections, checked against
                    // ThreatStatus.NONE instead.
                    if (activityEvent.EventData == (uint)ThreatStatus.NONE)
                    {
                        return AggregationType.MalwareDetectedNone;
                    }
                    break;
                case KisNotifications.KL_NFY_OBJECT_DELETED:
                    return AggregationType.ObjectDeleted;
                case KisNotifications.KL_NFY_OBJECT_CURED:
                    return AggregationType.ObjectCured;
                // These four codes are listed but fall through to NotSupported, just like any code
                // the switch does not name.
                case KisNotifications.KL_QBT_BLOCK_CONNECTION:
                case KisNotifications.KL_ATM_BACKUP_PROGRESS:
                case KisNotifications.KL_ATM_BACKUP_STATE:
                case KisNotifications.KL_QBT_DENY_RULES_CLEANED:
                    break;
                case KisNotifications.KL_SETTING_CHANGED:
                case KisNotifications.KL_SETTING_RESET:
                    return AggregationType.DnD;
            }

            return AggregationType.NotSupported;
        }

        /// <summary>
        /// True for every event the switch maps to something other than NotSupported: for example,
        /// a setting change (DnD) is aggregatable and a blocked connection is not.
        /// </summary>
        public static bool IsAggregabilityAvailable(this AggregatedActivityEvent activityEvent)
        {
            return activityEvent.GetAggregationType() != AggregationType.NotSupported;
        }
    }
}
