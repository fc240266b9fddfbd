using System.Collections.Generic;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
    public static class ScanTaskTypeExtensions
    {
        /// <summary>
        /// The schedule modes a scan task's schedule page offers: those that ScanTaskSchedule stores in
        /// the task's schedule and reads back. No file gives a list per scan type, so every type offers
        /// the same modes.
        /// </summary>
        public static IEnumerable<ScheduleType> SelectSupportedModes(this ScanTaskType scanTaskType) => SupportedModes;

        private static readonly ScheduleType[] SupportedModes =
        {
            ScheduleType.Automatically,
            ScheduleType.Manually,
            ScheduleType.ByMinute,
            ScheduleType.ByHour,
            ScheduleType.ByDay,
            ScheduleType.Weekly,
            ScheduleType.ByMonth,
            ScheduleType.InTime,
            ScheduleType.OnStartup,
            ScheduleType.AfterUpdate
        };
    }
}
