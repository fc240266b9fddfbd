/*
 * Formats aggregated activity events as one-line trace strings. The short form gives the
 * notification code, total count and last timestamp; the full form also gives component and
 * severity. The collection overloads join the per-event strings, and because these are extension
 * methods a null entry prints a marker text.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.Bl.Reporting;
using NorveVia.Platform.NativeInterop.Notifications;

namespace NorveVia.Kis.UI.Activity.Common
{
    public static class AggregatedActivityTraceExtensions
    {
        public static string GetShortTraceInformation(this AggregatedActivityEvent activityEvent)
        {
            return activityEvent == null
                    ? "AggregatedActivityEvent==null"
                    : $"[{(KisNotifications)activityEvent.EventId}," +
                      $"({activityEvent.TotalCount}) - {activityEvent.LastTimestamp}]";
        }

        /// <summary>
        /// Entries are joined with ';' and no brackets, e.g. two events give "[a,(3) - t];[b,(1) -
        /// t]"; an empty collection gives an empty string.
        /// </summary>
        public static string GetShortTraceInformation(this ICollection<AggregatedActivityEvent> activityEvents)
        {
            return string.Join(";", activityEvents.Select(e => e.GetShortTraceInformation()));
        }

        public static string GetFullTraceInformation(this AggregatedActivityEvent activityEvent)
        {
            return activityEvent == null
                    ? "AggregatedActivityEvent==null"
                    : $"[EventId: {(KisNotifications)activityEvent.EventId};" +
                      $"Component: {(TaskId)activityEvent.LastTaskId};" +
                      $"Severity: {activityEvent.LastSeverity};" +
                      $"Timestamp: {activityEvent.LastTimestamp};" +
                      $"TotalCount: {activityEvent.TotalCount}]";
        }

        public static string GetFullTraceInformation(this ICollection<AggregatedActivityEvent> activityEvents)
        {
            // Unlike the short form, entries are separated by commas and wrapped in braces, so an
            // empty collection yields "{  }".
            return "{ " + string.Join(",", activityEvents.Select(e => e.GetFullTraceInformation())) + " }";
        }
    }
}
