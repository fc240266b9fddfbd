using NorveVia.Kis.UI.Services.Scan;
using System;

namespace NorveVia.Platform.UI.Scan.ViewModel
{
    public static class ScanTaskExtensions
    {
        public static DateTime GetValidLastStopDateTime(this LiveScanTask scanTask)
        {
            var now = DateTime.Now;
            var lastStopDateTime = scanTask.LastStopDateTime;
            // LastStopDateTime may be DateTime.MinValue, DateTime.MaxValue or anything?
            // if it's not valid, take when task was paused:
            var stopTime = lastStopDateTime == DateTime.MinValue || lastStopDateTime == DateTime.MaxValue
                           || lastStopDateTime > now
                ? scanTask.PausedTime.GetValueOrDefault(now)
                : lastStopDateTime;
            return stopTime;
        }
        
        public static DateTime GetValidLastStopDateTimeNullSafe(this LiveScanTask? scanTask)
            => scanTask == null ? DateTime.MinValue : scanTask.GetValidLastStopDateTime();

        /// <summary>
        /// Task is not running && Task has stopped less than minimumTimeInMilliseconds ago
        /// </summary>
        public static Boolean IsTaskEndedNotEarlierThan(this LiveScanTask scanTask, int minimumTimeInMilliseconds)
        {
            if (scanTask.IsRunning)
                return false;

            // A task that never started has no stop to measure from.
            if (scanTask.StartDateTime == DateTime.MinValue)
                return false;
            
            // With no valid stop time and no pause time, the stop time is now, so ago is about
            // zero and the task counts as just ended. Stopped 1500 ms ago with a 2000 ms minimum
            // gives true.
            var ago = (DateTime.Now - scanTask.GetValidLastStopDateTimeNullSafe()).TotalMilliseconds;
            return ago < minimumTimeInMilliseconds;
        }
    }
}
