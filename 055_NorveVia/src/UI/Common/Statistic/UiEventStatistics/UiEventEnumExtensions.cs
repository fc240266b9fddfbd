/*
 * Classifies event groups and actions, for the builder's modifier dispatch and for notification
 * handling. Each method is a pure comparison against fixed enum values.
 */
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    public static class UiEventEnumExtensions
    {
        [Pure]
        public static bool IsClickEvent(this EventGroup eventGroup)
        {
            return eventGroup == EventGroup.Click;
        }

        [Pure]
        public static bool IsIpmActionEvent(this EventAction eventAction)
        {
            return eventAction == EventAction.IpmAction;
        }

        [Pure]
        public static bool IsNavigationEvent(this EventAction eventAction)
        {
            // Navigation is decided by the action, not the group: None, the default for
            // window-shown events, counts as navigation, while Close does not.
            return eventAction is EventAction.None or EventAction.HandlerCallComplete;
        }

        [Pure]
        public static bool IsToastEvent(this EventGroup eventGroup)
        {
            return eventGroup == EventGroup.Toast;
        }

        [Pure]
        public static bool IsNotificationEvent(this EventGroup eventGroup)
        {
            // The Toast, Notifications, System, Alert and Urgent groups all count as
            // notifications.
            return eventGroup.IsToastEvent()
                   || eventGroup is EventGroup.Notifications // NOTE: windows toast
                       or EventGroup.System // NOTE: popup
                       or EventGroup.Alert
                       or EventGroup.Urgent; // NOTE: urgent popup
        }
    }
}
