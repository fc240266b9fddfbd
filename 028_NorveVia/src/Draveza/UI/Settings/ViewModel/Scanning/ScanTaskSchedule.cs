using System;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Services.Schedule;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
    /// <summary>
    /// A task schedule edited through the scan and update schedule types; setting the type writes
    /// the matching native mode.
    /// </summary>
    public sealed class ScanTaskSchedule : PragueTaskSchedule
    {
        public ScanTaskSchedule(IScheduleSettings scheduleSettings)
            : this(scheduleSettings.GetSchedule(), scheduleSettings.GetOriginalSchedule())
        {
        }

        public ScanTaskSchedule(TaskSchedule taskSchedule, TaskSchedule originalTaskSchedule)
            : base(taskSchedule, originalTaskSchedule)
        {
        }

        /// <summary>
        /// Modes given by days of the week read as Weekly, a fixed day of the month as ByMonth.
        /// </summary>
        public ScheduleType ScheduleType
        {
            get => PragueTaskScheduleMode switch
            {
                PragueTaskScheduleMode.Automatically => ScheduleType.Automatically,
                PragueTaskScheduleMode.Manually => ScheduleType.Manually,
                PragueTaskScheduleMode.ByMinute => ScheduleType.ByMinute,
                PragueTaskScheduleMode.ByHour => ScheduleType.ByHour,
                PragueTaskScheduleMode.ByDay => ScheduleType.ByDay,
                PragueTaskScheduleMode.Weekly or PragueTaskScheduleMode.Daily or PragueTaskScheduleMode.OnWeekdays or PragueTaskScheduleMode.OnWeekends => ScheduleType.Weekly,
                PragueTaskScheduleMode.ByMonth or PragueTaskScheduleMode.Monthly => ScheduleType.ByMonth,
                PragueTaskScheduleMode.InTime => ScheduleType.InTime,
                PragueTaskScheduleMode.OnceAtProductStartup => ScheduleType.OnStartup,
                PragueTaskScheduleMode.AfterUpdate => ScheduleType.AfterUpdate,
                _ => throw new UnexpectedValueException(PragueTaskScheduleMode)
            };
            set => SetTaskScheduleMode(value switch
            {
                ScheduleType.Automatically => PragueTaskScheduleMode.Automatically,
                ScheduleType.Manually => PragueTaskScheduleMode.Manually,
                ScheduleType.ByMinute => PragueTaskScheduleMode.ByMinute,
                ScheduleType.ByHour => PragueTaskScheduleMode.ByHour,
                ScheduleType.ByDay => PragueTaskScheduleMode.ByDay,
                ScheduleType.Weekly => PragueTaskScheduleMode.Weekly,
                ScheduleType.ByMonth => PragueTaskScheduleMode.ByMonth,
                ScheduleType.InTime => PragueTaskScheduleMode.InTime,
                ScheduleType.OnStartup => PragueTaskScheduleMode.OnceAtProductStartup,
                ScheduleType.AfterUpdate => PragueTaskScheduleMode.AfterUpdate,
                _ => throw new UnexpectedValueException(value)
            });
        }

        /// <summary>
        /// Runs the task once, at the given time.
        /// </summary>
        public void SetExactScheduleDateTime(DateTime scheduledDateTime)
        {
            ScheduleType = ScheduleType.InTime;
            DateTime = scheduledDateTime;
        }
    }

    public static class ScanTaskScheduleSettingsExtensions
    {
        /// <summary>
        /// The settings' schedule as a scan schedule, applied back to the same settings.
        /// </summary>
        public static IPragueTaskScheduleSettings<ScanTaskSchedule> ToScanTaskScheduleSettings(this IScheduleSettings scheduleSettings)
            => new CustomizedScheduleSettings<ScanTaskSchedule>(scheduleSettings, new ScanTaskSchedule(scheduleSettings));
    }
}
