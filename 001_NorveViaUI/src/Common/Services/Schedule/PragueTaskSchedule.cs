/*
 * Edits a native TaskSchedule through typed properties that read and write its fields directly,
 * converting Unix times to DateTime and second counts to TimeSpan. The constructor keeps a
 * DeepCopyStruct of the original schedule as a baseline and classifies both schedules into a
 * PragueTaskScheduleMode with GetTaskScheduleMode. SetTaskScheduleMode rewrites Mode, Type, Every,
 * the day flags and UseTime for the chosen mode, pulling several fields back from the baseline. It
 * then restores or clears the run times, depending on whether the original mode was chosen again.
 * GetTaskSchedule returns a DeepCopyStruct of the edited schedule, passed through the overridable
 * CoerceSchedule hook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.Schedule;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.UI.Common.Services.Schedule
{
    public abstract class PragueTaskSchedule
    {
        /// <summary>
        /// Monday to Friday, used both to set the days for OnWeekdays and, in GetTaskScheduleMode,
        /// to recognise a day set of exactly these five.
        /// </summary>
        public static readonly DayOfWeek[] Weekdays =
        [
            DayOfWeek.Monday,
            DayOfWeek.Tuesday,
            DayOfWeek.Wednesday,
            DayOfWeek.Thursday,
            DayOfWeek.Friday
        ];

        /// <summary>
        /// Recognised only as an exact match, so Saturday alone is classified as Weekly.
        /// </summary>
        public static readonly DayOfWeek[] Weekends = [DayOfWeek.Saturday, DayOfWeek.Sunday];

        /// <summary>
        /// The schedule being edited; the properties below read and write it in place.
        /// </summary>
        public readonly TaskSchedule TaskSchedule;

        /// <summary>
        /// Baseline for mode changes; this class only reads it, to restore type, day flags, run
        /// times and, for Manual, delay and flags.
        /// </summary>
        protected readonly TaskSchedule OriginalTaskSchedule;

        protected PragueTaskSchedule(
            TaskSchedule taskSchedule,
            TaskSchedule originalTaskSchedule)
        {
            Guard.ArgumentIsNotNull(taskSchedule);

            TaskSchedule = taskSchedule;
            // Both modes are computed here, so a Type or Every value that GetTaskScheduleMode
            // cannot map makes the constructor throw UnexpectedValueException.
            OriginalTaskSchedule = (TaskSchedule)originalTaskSchedule.DeepCopyStruct();

            PragueTaskScheduleMode = GetTaskScheduleMode(TaskSchedule);
            OriginalPragueTaskScheduleMode = GetTaskScheduleMode(OriginalTaskSchedule);
        }

        //Common

        public uint DayOfMonth
        {
            // Shares DaysCount with the DaysCount property, so a day of month written in Monthly
            // mode is the same number GetTaskScheduleMode reads as a day interval for
            // SCHEDULE_TYPE_PLANING.
            get => TaskSchedule.DaysCount;
            set => TaskSchedule.DaysCount = value;
        }

        /// <summary>
        /// Accepts 1 to 31 regardless of month, so 31 passes even for shorter months while 0 or 32
        /// fail.
        /// </summary>
        public bool IsDayOfMonthValid => DayOfMonth >= 1 && DayOfMonth <= 31;

        public DayOfWeek DayOfWeek
        {
            // When GetDayOfWeek returns null, falls back to the display culture's first day of the
            // week.
            get => TaskSchedule.GetDayOfWeek() ?? GetDefaultDayOfWeek();
            set => TaskSchedule.SetDayOfWeek(value);
        }

        public IEnumerable<DayOfWeekChecked> GetDaysOfWeekChecked => TaskSchedule.GetDaysOfWeekChecked();

        public virtual DateTime DateTime
        {
            // Time is held as Unix time; DateTimeConverter converts in both directions.
            get => DateTimeConverter.DateTimeFrom(TaskSchedule.Time);
            set => TaskSchedule.Time = DateTimeConverter.DateTimeToUnixTime(value);
        }

        public virtual TimeSpan TimeOfDay
        {
            get => DateTime.TimeOfDay;
            // Replaces the date part with today's date, so setting a time also moves the stored
            // date to today; the getter drops the date.
            set => DateTime = DateTime.Today.Add(value);
        }

        public bool RunIfSkipped
        {
            get => TaskSchedule.RaiseIfSkipped;
            set => TaskSchedule.RaiseIfSkipped = value;
        }

        public bool QueueIfOtherOdsTaskRunning
        {
            get => TaskSchedule.ExtScheduleFlags.HasFlag(ScheduleFlags.QueueIfOtherOdsTaskRunning);
            // The flag set returned by UpdateFlag is written back to ExtScheduleFlags, which
            // SetManualMode later overwrites with the baseline flags.
            set => TaskSchedule.ExtScheduleFlags = TaskSchedule.ExtScheduleFlags.UpdateFlag(ScheduleFlags.QueueIfOtherOdsTaskRunning, value);
        }

        public bool RunEvenIfComputerIsLockedOrSplashScreenIsShown
        {
            get => TaskSchedule.ExtScheduleFlags.HasFlag(ScheduleFlags.KL_TASK_BREAK);
            set => TaskSchedule.ExtScheduleFlags = TaskSchedule.ExtScheduleFlags.UpdateFlag(ScheduleFlags.KL_TASK_BREAK, value);
        }

        public ushort MinutesCount
        {
            get => TaskSchedule.MinutesCount;
            set => TaskSchedule.MinutesCount = value;
        }

        public ushort HoursCount
        {
            get => TaskSchedule.HoursCount;
            set => TaskSchedule.HoursCount = value;
        }

        public uint DaysCount
        {
            get => TaskSchedule.DaysCount;
            set => TaskSchedule.DaysCount = value;
        }

        public uint StartDelay
        {
            get => TaskSchedule.StartDelay;
            set => TaskSchedule.StartDelay = value;
        }

        // Pause

        public bool PauseEnabled
        {
            get => TaskSchedule.dailyPause_enabled;
            set => TaskSchedule.dailyPause_enabled = value;
        }

        public TimeSpan PauseStartTime
        {
            get => TimeSpan.FromSeconds(TaskSchedule.dailyPause_beginTime);
            // Pause bounds are stored as seconds: 08:30 becomes 30600, and the cast drops
            // fractions, so 90.7 seconds is stored as 90.
            set => TaskSchedule.dailyPause_beginTime = (uint)value.TotalSeconds;
        }

        public TimeSpan PauseEndTime
        {
            get => TimeSpan.FromSeconds(TaskSchedule.dailyPause_endTime);
            set => TaskSchedule.dailyPause_endTime = (uint)value.TotalSeconds;
        }

        public bool CancelScheduleEnabled
        {
            get => TaskSchedule.cancelFrom_enabled;
            set => TaskSchedule.cancelFrom_enabled = value;
        }

        public virtual DateTime CancelScheduleDate
        {
            // Same Unix-time conversion as DateTime, applied to the cancel-from date.
            get => DateTimeConverter.DateTimeFrom(TaskSchedule.cancelFrom_date);
            set => TaskSchedule.cancelFrom_date = DateTimeConverter.DateTimeToUnixTime(value);
        }

        public uint WeeksCount
        {
            get => TaskSchedule.WeeksCount;
            set => TaskSchedule.WeeksCount = value;
        }

        /// <summary>
        /// The private setter means it changes only through SetTaskScheduleMode, after the
        /// mode-specific changes have been applied.
        /// </summary>
        public PragueTaskScheduleMode PragueTaskScheduleMode { get; private set; }

        /// <summary>
        /// Computed once from the baseline in the constructor, then compared with the new mode to
        /// decide whether run times are restored.
        /// </summary>
        public PragueTaskScheduleMode OriginalPragueTaskScheduleMode { get; }

        public void SetTaskScheduleMode(PragueTaskScheduleMode pragueTaskScheduleMode)
        {
            // Each case rewrites the edited schedule for its mode; an unknown value throws before
            // PragueTaskScheduleMode or the run times change.
            switch (pragueTaskScheduleMode)
            {
                case PragueTaskScheduleMode.Automatically:
                    SetAutomaticMode();
                    break;

                case PragueTaskScheduleMode.OnceAtProductStartup:
                    SetOnceAtProductStartupMode();
                    break;

                case PragueTaskScheduleMode.Manually:
                    SetManualMode();
                    break;

                case PragueTaskScheduleMode.Daily:
                    SetDailyMode();
                    break;

                case PragueTaskScheduleMode.Weekly:
                    SetWeeklyMode();
                    break;

                case PragueTaskScheduleMode.OnWeekdays:
                    SetWeekdayMode();
                    break;

                case PragueTaskScheduleMode.OnWeekends:
                    SetWeekendMode();
                    break;

                case PragueTaskScheduleMode.Monthly:
                    SetMonthlyMode();
                    break;

                case PragueTaskScheduleMode.InTime:
                    SetInTimeMode();
                    break;

                 case PragueTaskScheduleMode.ByHour:
                     SetByHourMode();
                     break;

                case PragueTaskScheduleMode.ByMinute:
                    SetByMinuteMode();
                    break;

                case PragueTaskScheduleMode.ByDay:
                    SetByDayMode();
                    break;

                case PragueTaskScheduleMode.ByMonth:
                    SetByMonthMode();
                    break;
                    
                case PragueTaskScheduleMode.AfterUpdate:
                    SetAfterUpdate();
                    break;

                default:
                    throw new UnexpectedValueException(pragueTaskScheduleMode);
            }

            PragueTaskScheduleMode = pragueTaskScheduleMode;

            // Choosing the original mode again brings back its LastRunTime and Time, discarding
            // any time set earlier; any other mode clears LastRunTime. For example, Daily to
            // Weekly clears it, and Weekly back to Daily restores it.
            if (OriginalPragueTaskScheduleMode == PragueTaskScheduleMode)
            {
                TaskSchedule.LastRunTime = OriginalTaskSchedule.LastRunTime;
                TaskSchedule.Time = OriginalTaskSchedule.Time;
            }
            else
            {
                TaskSchedule.LastRunTime = 0;
            }
        }

        public TaskSchedule GetTaskSchedule()
        {
            // CoerceSchedule receives, and callers get back, the DeepCopyStruct result, not
            // TaskSchedule itself.
            TaskSchedule result = (TaskSchedule)TaskSchedule.DeepCopyStruct();

            return CoerceSchedule(result);
        }

        public TaskSchedule GetOriginTaskSchedule()
        {
            return (TaskSchedule)OriginalTaskSchedule.DeepCopyStruct();
        }

        /// <summary>
        /// Hook for subclasses to adjust the outgoing schedule; the base returns it unchanged.
        /// </summary>
        protected virtual TaskSchedule CoerceSchedule(TaskSchedule taskSchedule)
        {
            return taskSchedule;
        }

        private void EnsureDateTimeIsValid()
        {
        }

        /// <summary>
        /// Mode is checked first: 0 means Manually and 2 means Automatically, whatever the Type.
        /// Any other Mode is classified by Type, and unmapped values throw
        /// UnexpectedValueException.
        /// </summary>
        protected static PragueTaskScheduleMode GetTaskScheduleMode(TaskSchedule taskSchedule)
        {
            if (taskSchedule.Mode == 0)
            {
                return PragueTaskScheduleMode.Manually;
            }

            if (taskSchedule.Mode == 2)
            {
                return PragueTaskScheduleMode.Automatically;
            }

            ScheduleType scheduleType = (ScheduleType)taskSchedule.Type;
            switch (scheduleType)
            {
                case ScheduleType.SCHEDULE_TYPE_AT_STARTUP:
                    return PragueTaskScheduleMode.OnceAtProductStartup;

                case ScheduleType.SCHEDULE_TYPE_WEEKDAYS:
                    // Days are compared as sets. Daily needs all seven, while OnWeekdays and
                    // OnWeekends need an empty symmetric difference with their arrays, that is,
                    // exactly those days. Anything else, including no days, is Weekly: Monday to
                    // Friday gives OnWeekdays, Monday to Saturday gives Weekly.
                    DayOfWeek[] checkedWeekDays = taskSchedule.GetDaysOfWeek().ToArray();

                    bool isDailyTask = EnumOperations.GetMembers<DayOfWeek>().Except(checkedWeekDays).Any() == false;
                    bool isWeekdaysTask = Weekdays.Except(checkedWeekDays).Union(checkedWeekDays.Except(Weekdays)).Any() == false;
                    bool isWeekendsTask = Weekends.Except(checkedWeekDays).Union(checkedWeekDays.Except(Weekends)).Any() == false;

                    return isDailyTask
                        ? PragueTaskScheduleMode.Daily
                        : isWeekdaysTask
                            ? PragueTaskScheduleMode.OnWeekdays
                            : isWeekendsTask
                                ? PragueTaskScheduleMode.OnWeekends
                                : PragueTaskScheduleMode.Weekly;

                case ScheduleType.SCHEDULE_TYPE_MONTH:
                    // A positive MonthsCount gives ByMonth; zero gives Monthly.
                    return taskSchedule.MonthsCount > 0
                        ? PragueTaskScheduleMode.ByMonth
                        : PragueTaskScheduleMode.Monthly;

                case ScheduleType.SCHEDULE_TYPE_PLANING:
                    // A positive DaysCount wins over Every. Only with DaysCount 0 does Every pick
                    // Daily, OnWeekdays or OnWeekends, and any other Every value throws.
                    if (taskSchedule.DaysCount > 0)
                    {
                        return PragueTaskScheduleMode.ByDay;
                    }

                    ScheduleEvery everyType = (ScheduleEvery)taskSchedule.Every;
                    return everyType switch
                    {
                        ScheduleEvery.SCH_EVERY_DAY => PragueTaskScheduleMode.Daily,
                        ScheduleEvery.SCH_EVERY_WORKDAY => PragueTaskScheduleMode.OnWeekdays,
                        ScheduleEvery.SCH_EVERY_WEEKEND => PragueTaskScheduleMode.OnWeekends,
                        _ => throw new UnexpectedValueException(everyType)
                    };

                case ScheduleType.SCHEDULE_TYPE_HOURS:
                    return PragueTaskScheduleMode.ByHour;

                case ScheduleType.SCHEDULE_TYPE_MINUTES:
                    return PragueTaskScheduleMode.ByMinute;

                case ScheduleType.SCHEDULE_TYPE_ONCE:
                    return PragueTaskScheduleMode.InTime;

                case ScheduleType.SCHEDULE_TYPE_AFTER_UPDATE:
                    return PragueTaskScheduleMode.AfterUpdate;

                default:
                    throw new UnexpectedValueException(scheduleType);
            }
        }

        protected virtual DayOfWeek GetDefaultDayOfWeek()
        {
            // Culture-dependent, for example Monday under many European cultures and Sunday under
            // en-US; used by the DayOfWeek getter and SetWeeklyMode.
            return LocalizationManager.DisplayCulture.CultureInfo.DateTimeFormat.FirstDayOfWeek;
        }

        //Automatically

        private void SetAutomaticMode()
        {
            // Keeps the original Type, so the UseTime condition below reduces to the original
            // UseTime.
            TaskSchedule.Mode = (uint)ScheduleMode.SCH_MODE_AUTO;
            TaskSchedule.Type = OriginalTaskSchedule.Type;

            TaskSchedule.UseTime = OriginalTaskSchedule.Type == TaskSchedule.Type && OriginalTaskSchedule.UseTime;

            ResetDaysOfWeek();
        }

        //OnceAtProductStartup

        private void SetOnceAtProductStartupMode()
        {
            TaskSchedule.Mode = (uint)ScheduleMode.SCH_MODE_NORMAL;
            TaskSchedule.Type = (uint)ScheduleType.SCHEDULE_TYPE_AT_STARTUP;

            // UseTime survives only if the original was already an at-startup schedule that used a
            // time; otherwise it is turned off.
            TaskSchedule.UseTime = OriginalTaskSchedule.Type == TaskSchedule.Type && OriginalTaskSchedule.UseTime;

            ResetDaysOfWeek();
        }

        //Manual

        private void SetManualMode()
        {
            TaskSchedule.Mode = (uint)ScheduleMode.SCH_MODE_MANUAL;
            TaskSchedule.Type = OriginalTaskSchedule.Type;

            TaskSchedule.UseTime = OriginalTaskSchedule.Type == TaskSchedule.Type && OriginalTaskSchedule.UseTime;

            // Manual restores StartDelay, ExtScheduleFlags and RaiseIfSkipped from the baseline.
            // Edits made through StartDelay, RunIfSkipped or the two flag properties are therefore
            // lost when this mode is chosen.
            TaskSchedule.StartDelay = OriginalTaskSchedule.StartDelay;
            TaskSchedule.ExtScheduleFlags = OriginalTaskSchedule.ExtScheduleFlags;
            TaskSchedule.RaiseIfSkipped = OriginalTaskSchedule.RaiseIfSkipped;

            ResetDaysOfWeek();
        }

        //Daily

        private void SetDailyMode()
        {
            TaskSchedule.Mode = (uint)ScheduleMode.SCH_MODE_NORMAL;
            TaskSchedule.Type = (uint)ScheduleType.SCHEDULE_TYPE_WEEKDAYS;
            TaskSchedule.Every = (uint)ScheduleEvery.SCH_EVERY_DAY;

            // All seven days are set, matching the isDailyTask test, so the schedule reads back as
            // Daily.
            TaskSchedule.SetDaysOfWeek(EnumOperations.GetMembers<DayOfWeek>());
            TaskSchedule.UseTime = true;

            EnsureDateTimeIsValid();
        }

        //Weekly

        private void SetWeeklyMode()
        {
            TaskSchedule.Mode = (uint)ScheduleMode.SCH_MODE_NORMAL;
            TaskSchedule.Type = (uint)ScheduleType.SCHEDULE_TYPE_WEEKDAYS;
            TaskSchedule.Every = (uint)ScheduleEvery.SCH_EVERY_DAY;

            // Only the culture's first day of week is set, and a single day never matches Daily,
            // OnWeekdays or OnWeekends, so it reads back as Weekly.
            TaskSchedule.SetDaysOfWeek(new[] { GetDefaultDayOfWeek() });
            TaskSchedule.UseTime = true;

            EnsureDateTimeIsValid();
        }

        //OnWeekdays

        private void SetWeekdayMode()
        {
            TaskSchedule.Mode = (uint)ScheduleMode.SCH_MODE_NORMAL;
            TaskSchedule.Type = (uint)ScheduleType.SCHEDULE_TYPE_WEEKDAYS;
            TaskSchedule.Every = (uint)ScheduleEvery.SCH_EVERY_DAY;

            // Exactly Monday to Friday, which GetTaskScheduleMode reads back as OnWeekdays.
            TaskSchedule.SetDaysOfWeek(Weekdays);
            TaskSchedule.UseTime = true;

            EnsureDateTimeIsValid();
        }

        //OnWeekends

        private void SetWeekendMode()
        {
            TaskSchedule.Mode = (uint)ScheduleMode.SCH_MODE_NORMAL;
            TaskSchedule.Type = (uint)ScheduleType.SCHEDULE_TYPE_WEEKDAYS;
            TaskSchedule.Every = (uint)ScheduleEvery.SCH_EVERY_DAY;

            // Exactly Saturday and Sunday, read back as OnWeekends.
            TaskSchedule.SetDaysOfWeek(Weekends);
            TaskSchedule.UseTime = true;

            EnsureDateTimeIsValid();
        }

        //Monthly

        private void SetMonthlyMode()
        {
            TaskSchedule.Mode = (uint)ScheduleMode.SCH_MODE_NORMAL;
            TaskSchedule.Type = (uint)ScheduleType.SCHEDULE_TYPE_MONTH;

            TaskSchedule.UseTime = true;

            // Day flags go back to the baseline first; then an out-of-range day of month is
            // replaced with 1.
            ResetDaysOfWeek();
            EnsureDayOfMonthIsValid();
            EnsureDateTimeIsValid();
        }

        //helpers

        private void ResetDaysOfWeek()
        {
            // Copies the seven day flags from the baseline, undoing days chosen in a weekday-based
            // mode when switching to another mode.
            TaskSchedule.WeekDay0 = OriginalTaskSchedule.WeekDay0;
            TaskSchedule.WeekDay1 = OriginalTaskSchedule.WeekDay1;
            TaskSchedule.WeekDay2 = OriginalTaskSchedule.WeekDay2;
            TaskSchedule.WeekDay3 = OriginalTaskSchedule.WeekDay3;
            TaskSchedule.WeekDay4 = OriginalTaskSchedule.WeekDay4;
            TaskSchedule.WeekDay5 = OriginalTaskSchedule.WeekDay5;
            TaskSchedule.WeekDay6 = OriginalTaskSchedule.WeekDay6;
        }

        private void EnsureDayOfMonthIsValid()
        {
            // DaysCount is shared with ByDay, so a day interval such as 45 left from that mode
            // becomes 1 here, and the assert then holds.
            if (IsDayOfMonthValid == false)
            {
                DayOfMonth = 1;
            }

            Guard.Assert(IsDayOfMonthValid, nameof(IsDayOfMonthValid));
        }

        //ByMinute

        private void SetByMinuteMode()
        {
            TaskSchedule.Mode = (uint)ScheduleMode.SCH_MODE_NORMAL;
            TaskSchedule.Type = (uint)ScheduleType.SCHEDULE_TYPE_MINUTES;

            // UseTime is kept only when the baseline was already a minutes schedule with UseTime
            // set.
            TaskSchedule.UseTime = OriginalTaskSchedule.Type == TaskSchedule.Type && OriginalTaskSchedule.UseTime;

            ResetDaysOfWeek();
        }

        //ByHour

        private void SetByHourMode()
        {
            TaskSchedule.Mode = (uint)ScheduleMode.SCH_MODE_NORMAL;
            TaskSchedule.Type = (uint)ScheduleType.SCHEDULE_TYPE_HOURS;

            TaskSchedule.UseTime = true;

            ResetDaysOfWeek();
            EnsureDateTimeIsValid();
        }

        //ByMonth

        private void SetByMonthMode()
        {
            // Type alone does not make it read back as ByMonth: GetTaskScheduleMode also needs
            // MonthsCount above zero, which this method leaves as it is.
            TaskSchedule.Mode = (uint)ScheduleMode.SCH_MODE_NORMAL;
            TaskSchedule.Type = (uint)ScheduleType.SCHEDULE_TYPE_MONTH;

            TaskSchedule.UseTime = true;

            ResetDaysOfWeek();
            EnsureDateTimeIsValid();
        }

        //ByDay

        private void SetByDayMode()
        {
            TaskSchedule.Mode = (uint)ScheduleMode.SCH_MODE_NORMAL;
            // A PLANING schedule reads back as ByDay only while DaysCount is above zero; this
            // method changes neither DaysCount nor Every.
            TaskSchedule.Type = (uint)ScheduleType.SCHEDULE_TYPE_PLANING;

            TaskSchedule.UseTime = true;

            ResetDaysOfWeek();
            EnsureDateTimeIsValid();
        }

        //ByTime

        private void SetInTimeMode()
        {
            TaskSchedule.Mode = (uint)ScheduleMode.SCH_MODE_NORMAL;
            TaskSchedule.Type = (uint)ScheduleType.SCHEDULE_TYPE_ONCE;

            // UseTime is forced on here, unlike AtStartup, ByMinute and AfterUpdate, which keep it
            // only from a matching baseline.
            TaskSchedule.UseTime = true;

            ResetDaysOfWeek();
            EnsureDateTimeIsValid();
        }

        //AfterUpdate

        private void SetAfterUpdate()
        {
            TaskSchedule.Mode = (uint)ScheduleMode.SCH_MODE_NORMAL;
            TaskSchedule.Type = (uint)ScheduleType.SCHEDULE_TYPE_AFTER_UPDATE;

            // Same rule as ByMinute: UseTime stays on only if the baseline was already an
            // after-update schedule that used a time.
            TaskSchedule.UseTime = OriginalTaskSchedule.Type == TaskSchedule.Type && OriginalTaskSchedule.UseTime;

            ResetDaysOfWeek();
        }
    }
}
