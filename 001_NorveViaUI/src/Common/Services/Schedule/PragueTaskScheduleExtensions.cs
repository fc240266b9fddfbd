/*
 * Reads and edits the run schedule held in a TaskSchedule: whether it starts on a timer, which
 * weekdays are selected, and a text dump of its fields. Weekdays live in seven boolean fields. The
 * dictionary-based helpers map WeekDay0 to Monday through WeekDay6 to Sunday. Day lists are built
 * from the display culture taken from LocalizationManager. SetDaysOfWeek replaces the whole
 * selection, while ChangeDayOfWeek alters one day and leaves the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.Schedule;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.UI.Common.Services.Schedule
{
    public static class PragueTaskScheduleExtensions
    {
        /// <summary>
        /// Returns false for Disabled, for UnknownSheduleMode, and for Enabled paired with Active
        /// or Inactive. Anything else is asserted to be Enabled with Minutely, Hourly, Daily,
        /// Weekly, ExactTime or Monthly type and returns true. A new ScheduleType value must be
        /// placed in either the false filter or the assert list.
        /// </summary>
        public static bool IsTaskStartPlanned(this TaskSchedule taskSchedule)
        {
            Guard.ArgumentIsNotNull(taskSchedule);

            var scheduleMode = (ScheduleMode)taskSchedule.Mode;
            var scheduleType = (ScheduleType)taskSchedule.Type;

            if (scheduleMode == ScheduleMode.Disabled
                || scheduleMode == ScheduleMode.UnknownSheduleMode
                || (scheduleMode == ScheduleMode.Enabled && scheduleType == ScheduleType.Active)
                || (scheduleMode == ScheduleMode.Enabled && scheduleType == ScheduleType.Inactive))
            {
                return false;
            }

            Guard.Assert(scheduleMode == ScheduleMode.Enabled, nameof(scheduleMode) + " == " + nameof(ScheduleMode) + "." + nameof(ScheduleMode.Enabled));
            Guard.Assert(scheduleType == ScheduleType.Minutely
            || scheduleType == ScheduleType.Hourly
            || scheduleType == ScheduleType.Daily
            || scheduleType == ScheduleType.Weekly
            || scheduleType == ScheduleType.ExactTime
            || scheduleType == ScheduleType.Monthly, $"\"{nameof(scheduleType)}\" value must be in list: {nameof(ScheduleMode.Enabled)}, {nameof(ScheduleType.Minutely)}, {nameof(ScheduleType.Hourly)}, {nameof(ScheduleType.Daily)}, {nameof(ScheduleType.Weekly)}, {nameof(ScheduleType.ExactTime)}, {nameof(ScheduleType.Monthly)}");

            return true;
        }

        /// <summary>
        /// Rotates the weekdays from EnumOperations so the display culture's first day leads. For
        /// example, if the members come as Sunday to Saturday and the culture starts on Monday, one
        /// pass moves Sunday to the tail, giving Monday to Sunday.
        /// </summary>
        public static IEnumerable<DayOfWeek> GetDaysOfWeek()
        {
            var dayOfWeeks = new Queue<DayOfWeek>(EnumOperations.GetMembers<DayOfWeek>());
            var firstDayOfWeek = LocalizationManager.DisplayCulture
                                                    .CultureInfo
                                                    .DateTimeFormat
                                                    .FirstDayOfWeek;
            // Moving the head to the tail keeps the cyclic order of the days and stops as soon as
            // the first day reaches the front.
            while (dayOfWeeks.First() != firstDayOfWeek)
            {
                dayOfWeeks.Enqueue(
                    dayOfWeeks.Dequeue());
            }

            return dayOfWeeks;
        }

        /// <summary>
        /// Returns the first checked day, or null when none is checked. The explicit empty check
        /// matters because FirstOrDefault alone would return Sunday, the default DayOfWeek, for an
        /// empty list.
        /// </summary>
        public static DayOfWeek? GetDayOfWeek(this TaskSchedule taskSchedule)
        {
            var dayOfWeeks = taskSchedule.GetDaysOfWeek().ToList();

            return dayOfWeeks.IsEmpty() ? null : (DayOfWeek?)dayOfWeeks.FirstOrDefault();
        }

        /// <summary>
        /// The query is deferred. The wrappers from GetDaysOfWeekChecked are created and filtered
        /// each time the result is enumerated, not when this method is called.
        /// </summary>
        public static IEnumerable<DayOfWeek> GetDaysOfWeek(this TaskSchedule taskSchedule)
        {
            Guard.ArgumentIsNotNull(taskSchedule);

            var daysOfWeekMap = taskSchedule.GetDaysOfWeekChecked();

            return daysOfWeekMap
                .Where(kv => kv.IsChecked)
                .Select(kv => kv.DayOfWeek);
        }

        /// <summary>
        /// The culture is read once per call. Because the Select is deferred, a new
        /// DayOfWeekChecked is built for each day on every enumeration.
        /// </summary>
        public static IEnumerable<DayOfWeekChecked> GetDaysOfWeekChecked(this TaskSchedule taskSchedule)
        {
            Guard.ArgumentIsNotNull(taskSchedule);

            var cultureInfo = LocalizationManager.DisplayCulture.CultureInfo;
            var daysOfWeek = cultureInfo.GetDaysOfWeek();

            return daysOfWeek.Select(dayOfWeek => new DayOfWeekChecked(taskSchedule, dayOfWeek));
        }

        /// <summary>
        /// Makes dayOfWeek the only selected day, because SetDaysOfWeek clears all seven flags
        /// first.
        /// </summary>
        public static void SetDayOfWeek(this TaskSchedule taskSchedule, DayOfWeek dayOfWeek)
        {
            taskSchedule.SetDaysOfWeek(new[] { dayOfWeek });
        }

        /// <summary>
        /// Sets or clears one weekday flag and leaves the others. The mapping is Monday-first,
        /// unlike DayOfWeek's numbering, where Sunday is 0. A value outside the seven members makes
        /// the dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public static void ChangeDayOfWeek(this TaskSchedule taskSchedule, DayOfWeek dayOfWeek, bool isActive)
        {
            var dayOfWeekSetters = new Dictionary<DayOfWeek, Action>
            {
                { DayOfWeek.Monday, () => taskSchedule.WeekDay0 = isActive },
                { DayOfWeek.Tuesday, () => taskSchedule.WeekDay1 = isActive },
                { DayOfWeek.Wednesday, () => taskSchedule.WeekDay2 = isActive },
                { DayOfWeek.Thursday, () => taskSchedule.WeekDay3 = isActive },
                { DayOfWeek.Friday, () => taskSchedule.WeekDay4 = isActive },
                { DayOfWeek.Saturday, () => taskSchedule.WeekDay5 = isActive },
                { DayOfWeek.Sunday, () => taskSchedule.WeekDay6 = isActive },
            };

            dayOfWeekSetters[dayOfWeek]();
        }

        /// <summary>
        /// Uses the same Monday-first mapping as ChangeDayOfWeek; keep the two maps in step.
        /// </summary>
        public static bool GetDayOfWeekIsActive(this TaskSchedule taskSchedule, DayOfWeek dayOfWeek)
        {
            var dayOfWeekGetters = new Dictionary<DayOfWeek, Func<bool>>
            {
                { DayOfWeek.Monday, () => taskSchedule.WeekDay0 },
                { DayOfWeek.Tuesday, () => taskSchedule.WeekDay1 },
                { DayOfWeek.Wednesday, () => taskSchedule.WeekDay2 },
                { DayOfWeek.Thursday, () => taskSchedule.WeekDay3 },
                { DayOfWeek.Friday, () => taskSchedule.WeekDay4 },
                { DayOfWeek.Saturday, () => taskSchedule.WeekDay5 },
                { DayOfWeek.Sunday, () => taskSchedule.WeekDay6 },
            };

            return dayOfWeekGetters[dayOfWeek]();
        }

        /// <summary>
        /// All seven flags are cleared before the given days are set, so the result matches the
        /// input exactly. An empty sequence leaves every day off, and a repeated day sets the same
        /// flag again.
        /// </summary>
        public static void SetDaysOfWeek(this TaskSchedule taskSchedule, IEnumerable<DayOfWeek> daysOfWeek)
        {
            Guard.ArgumentIsNotNull(taskSchedule);
            Guard.ArgumentIsNotNull(daysOfWeek);

            taskSchedule.WeekDay0 = false;
            taskSchedule.WeekDay1 = false;
            taskSchedule.WeekDay2 = false;
            taskSchedule.WeekDay3 = false;
            taskSchedule.WeekDay4 = false;
            taskSchedule.WeekDay5 = false;
            taskSchedule.WeekDay6 = false;

            var dayOfWeekSetters = new Dictionary<DayOfWeek, Action>
            {
                { DayOfWeek.Monday, () => taskSchedule.WeekDay0 = true },
                { DayOfWeek.Tuesday, () => taskSchedule.WeekDay1 = true },
                { DayOfWeek.Wednesday, () => taskSchedule.WeekDay2 = true },
                { DayOfWeek.Thursday, () => taskSchedule.WeekDay3 = true },
                { DayOfWeek.Friday, () => taskSchedule.WeekDay4 = true },
                { DayOfWeek.Saturday, () => taskSchedule.WeekDay5 = true },
                { DayOfWeek.Sunday, () => taskSchedule.WeekDay6 = true },
            };

            foreach (var dayOfWeek in daysOfWeek)
            {
                dayOfWeekSetters[dayOfWeek]();
            }
        }

        /// <summary>
        /// Builds multi-line text of the schedule's fields. Mode, Type and Every are cast to their
        /// enums so names print instead of numbers. Time is converted through
        /// DateTimeConverter.DateTimeFrom, and the verbatim string keeps its line breaks in the
        /// output.
        /// </summary>
        public static string FieldsToString(this TaskSchedule schedule)
        {
            Guard.ArgumentIsNotNull(schedule);

            return
                $@"Mode = {(ScheduleMode)schedule.Mode}, Type = {(ScheduleType)schedule.Type}, UseTime = {schedule.UseTime}, Time = {DateTimeConverter.DateTimeFrom(schedule.Time)},
Every = {(ScheduleEvery)schedule.Every}, MonthsCount = {schedule.MonthsCount}, DaysCount = {schedule.DaysCount}, HoursCount = {schedule.HoursCount}, MinutesCount = {schedule.MinutesCount},
Monday = {schedule.WeekDay0}, Tuesday = {schedule.WeekDay1}, Wednesday = {schedule.WeekDay2}, Thursday = {schedule.WeekDay3}, Friday = {schedule.WeekDay4}, Saturday = {schedule.WeekDay5}, Sunday = {schedule.WeekDay6},
RaiseIfSkipped = {schedule.RaiseIfSkipped}, LastRunTime = {schedule.LastRunTime}, Flags = {schedule.ExtScheduleFlags}, NeedInternet = {schedule.NeedInternet}
PrepareStartDelta = {schedule.PrepareStartDelta}, StartDelay = {schedule.StartDelay}, StartDelta = {schedule.StartDelta}, WorkingTimeout = {schedule.WorkingTimeout}
dailyPause_enabled = {schedule.dailyPause_enabled}, dailyPause_beginTime = {schedule.dailyPause_beginTime}, dailyPause_endTime = {schedule.dailyPause_endTime}, dailyPause_enabledSinceDate = {schedule.dailyPause_enabledSinceDate}
cancelFrom_enabled = {schedule.cancelFrom_enabled}, cancelFrom_date = {schedule.cancelFrom_date}";
        }
    }
}
