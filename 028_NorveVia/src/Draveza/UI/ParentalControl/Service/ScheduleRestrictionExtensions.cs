using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    /// <summary>
    /// Provides extension methods to manage <see cref="ScheduleRestriction"/> content.
    /// </summary>
    public static class ScheduleRestrictionExtensions
    {
        /// <summary>
        /// Returns restriction for certain day of week.
        /// </summary>
        /// <param name="day">Day of week to return the restriction for.</param>
        public static DayRestriction At(this ScheduleRestriction scheduleRestriction, DayOfWeek day)
        {
            // Only the seven defined DayOfWeek values map to a day; any other value, such as an
            // out-of-range cast integer, throws.
            switch (day)
            {
                case DayOfWeek.Sunday:
                    return scheduleRestriction.SundayRestriction;
                case DayOfWeek.Monday:
                    return scheduleRestriction.MondayRestriction;
                case DayOfWeek.Tuesday:
                    return scheduleRestriction.TuesdayRestriction;
                case DayOfWeek.Wednesday:
                    return scheduleRestriction.WednesdayRestriction;
                case DayOfWeek.Thursday:
                    return scheduleRestriction.ThursdayRestriction;
                case DayOfWeek.Friday:
                    return scheduleRestriction.FridayRestriction;
                case DayOfWeek.Saturday:
                    return scheduleRestriction.SaturdayRestriction;
                default:
                    throw new UnexpectedValueException(day);
            }
        }

        /// <summary>
        /// Returns restriction for the date of today.
        /// </summary>
        public static DayRestriction Today(this ScheduleRestriction scheduleRestriction)
        {
            // Uses the local system clock, so the day switches at local midnight of the machine's
            // current time zone.
            return scheduleRestriction.At(DateTime.Now.DayOfWeek);
        }

        /// <summary>
        /// Returns all week days in the specified <see cref="ScheduleRestriction"/>.
        /// </summary>
        public static IEnumerable<DayRestriction> GetWeekDays(this ScheduleRestriction scheduleRestriction)
        {
            // Sunday comes first to follow DayOfWeek numbering. The sequence is lazy, so the day
            // properties are read when it is enumerated.
            yield return scheduleRestriction.SundayRestriction;
            yield return scheduleRestriction.MondayRestriction;
            yield return scheduleRestriction.TuesdayRestriction;
            yield return scheduleRestriction.WednesdayRestriction;
            yield return scheduleRestriction.ThursdayRestriction;
            yield return scheduleRestriction.FridayRestriction;
            yield return scheduleRestriction.SaturdayRestriction;
        }

        /// <summary>
        /// Returns all working week days in the specified <see cref="ScheduleRestriction"/>.
        /// </summary>
        public static IEnumerable<DayRestriction> GetWorkingDays(this ScheduleRestriction scheduleRestriction)
        {
            yield return scheduleRestriction.MondayRestriction;
            yield return scheduleRestriction.TuesdayRestriction;
            yield return scheduleRestriction.WednesdayRestriction;
            yield return scheduleRestriction.ThursdayRestriction;
            yield return scheduleRestriction.FridayRestriction;
        }

        /// <summary>
        /// Returns weekend days in the specified <see cref="ScheduleRestriction"/>.
        /// </summary>
        public static IEnumerable<DayRestriction> GetWeekendDays(this ScheduleRestriction scheduleRestriction)
        {
            // Saturday is yielded before Sunday, unlike the Sunday-first order of GetWeekDays.
            yield return scheduleRestriction.SaturdayRestriction;
            yield return scheduleRestriction.SundayRestriction;
        }

        /// <summary>
        /// Returns true if any restriction is enabled, otherwise false.
        /// </summary>
        public static bool AnyTimeRestictionEnabled(this ScheduleRestriction restriction)
        {
            Guard.ArgumentIsNotNull(restriction, nameof(restriction));

            // Checks only the enable flags. A day whose ranges all deny but whose range flag is
            // off still counts as unrestricted.
            return restriction.GetWeekDays().Any(day =>
                day.DayLimitInSeconds.Enabled ||
                day.OutageEnabled ||
                day.TimeOfDayRangesEnabled);
        }

        /// <summary>
        /// Disables all schedule restrictions for all week days.
        /// </summary>
        public static void DisableAllTimeRestrictions(this ScheduleRestriction restriction)
        {
            Guard.ArgumentIsNotNull(restriction, nameof(restriction));

            foreach (var day in restriction.GetWeekDays())
            {
                // Only the flags are cleared. Limits, outage settings and ranges stay as they
                // were, so turning a flag back on restores the earlier values.
                day.DayLimitInSeconds.Enabled = false;
                day.OutageEnabled = false;
                day.TimeOfDayRangesEnabled = false;
            }
        }

        /// <summary>
        /// Turns on range checking for all seven days without touching their ranges or the other
        /// flags.
        /// </summary>
        public static void EnableTimeOfDayRestrictions(this ScheduleRestriction restriction)
        {
            Guard.ArgumentIsNotNull(restriction, nameof(restriction));

            foreach (var day in restriction.GetWeekDays())
            {
                day.TimeOfDayRangesEnabled = true;
            }
        }

        /// <summary>
        /// Returns true if custom schedule used, otherwise returns false.
        /// </summary>
        public static bool IsCustomSchedule(this ScheduleRestriction restriction)
        {
            Guard.ArgumentIsNotNull(restriction, nameof(restriction));

            // Because && binds tighter than ||, this reads: any day limit or outage is on, or the
            // ranges are neither all-allowed nor all-denied. TimeOfDayRangesEnabled is not
            // considered.
            return restriction.GetWeekDays().Any(day => 
                day.DayLimitInSeconds.Enabled ||
                day.OutageEnabled) ||

                !restriction.IsAllowedForAllTime() &&
                !restriction.IsDeniedForAllTime();
        }

        /// <summary>
        /// Returns true if all week days allowed for all time, otherwise returns false.
        /// </summary>
        public static bool IsAllowedForAllTime(this ScheduleRestriction restriction)
        {
            Guard.ArgumentIsNotNull(restriction, nameof(restriction));

            return restriction.GetWeekDays().All(day => 
                day.IsAllowedForWholeDay());
        }

        /// <summary>
        /// Returns true if all <see cref="DayRestriction.TimeOfDayRanges"/> are allowed for whole day, otherwise returns false.
        /// </summary>
        public static bool IsAllowedForWholeDay(this DayRestriction day)
        {
            // All is true for an empty list, so a day with no ranges counts as allowed, and as
            // denied too in IsDeniedForWholeDay. Any non-Deny value counts as allowed, and
            // coverage of the full 24 hours is not checked.
            return day.TimeOfDayRanges.All(range => range.Restriction != RangeRestriction.Deny);
        }

        /// <summary>
        /// Returns true if all week days denied for all time, otherwise returns false.
        /// </summary>
        public static bool IsDeniedForAllTime(this ScheduleRestriction restriction)
        {
            Guard.ArgumentIsNotNull(restriction, nameof(restriction));

            return restriction.GetWeekDays().All(day => 
                day.IsDeniedForWholeDay());
        }

        /// <summary>
        /// Returns true if all <see cref="DayRestriction.TimeOfDayRanges"/> are denied for whole day, otherwise returns false.
        /// </summary>
        public static bool IsDeniedForWholeDay(this DayRestriction day)
        {
            return day.TimeOfDayRanges.All(range => range.Restriction == RangeRestriction.Deny);
        }

        /// <summary>
        /// Sets action for all day ranges.
        /// </summary>
        /// <param name="restriction">Restriction to set</param>
        /// <param name="action">Action to set for specified <see cref="ScheduleRestriction"/></param>
        public static void SetActionForAllTime(this ScheduleRestriction restriction, RangeRestriction action)
        {
            Guard.ArgumentIsNotNull(restriction, nameof(restriction));

            foreach (var day in restriction.GetWeekDays())
            {
                day.SetActionForWholeDay(action);
            }
        }

        /// <summary>
        /// Sets action for <paramref name="day"/> restriction.
        /// </summary>
        /// <param name="day">Restriction to set</param>
        /// <param name="action">Action to set for specified <paramref name="day"/> restriction</param>
        public static void SetActionForWholeDay(this DayRestriction day, RangeRestriction action)
        {
            // Replaces every existing range with one range spanning 0 to 86400 seconds
            // (TimeSpan.FromDays(1).TotalSeconds). TimeOfDayRangesEnabled is left unchanged.
            day.TimeOfDayRanges.Clear();
            day.TimeOfDayRanges.Add(new TimeOfDayRange
            {
                Restriction = action,

                FromSeconds = 0,
                ToSeconds = (uint)TimeSpan.FromDays(1).TotalSeconds
            });
        }

        /// <summary>
        /// Returns a duplicate of the specified <see cref="Restriction"/>.
        /// </summary>
        public static Restriction Copy(this Restriction restriction)
        {
            Guard.ArgumentIsNotNull(restriction, nameof(restriction));

            // A null ScheduleRestriction makes the nested Copy throw through its own guard.
            return new Restriction
            {
                IsBlocked = restriction.IsBlocked,
                IsLoggingEnabledW = restriction.IsLoggingEnabledW,
                ScheduleRestriction = restriction.ScheduleRestriction.Copy()
            };
        }

        /// <summary>
        /// Returns a duplicate of the specified <see cref="ScheduleRestriction"/>.
        /// </summary>
        public static ScheduleRestriction Copy(this ScheduleRestriction schedule)
        {
            Guard.ArgumentIsNotNull(schedule, nameof(schedule));

            // The properties are assigned alphabetically, and their order has no effect.
            return new ScheduleRestriction
            {
                FridayRestriction = schedule.FridayRestriction.Copy(),
                MondayRestriction = schedule.MondayRestriction.Copy(),
                SaturdayRestriction = schedule.SaturdayRestriction.Copy(),
                SundayRestriction = schedule.SundayRestriction.Copy(),
                ThursdayRestriction = schedule.ThursdayRestriction.Copy(),
                TuesdayRestriction = schedule.TuesdayRestriction.Copy(),
                WednesdayRestriction = schedule.WednesdayRestriction.Copy()
            };
        }

        /// <summary>
        /// Returns a string containing all fields of the specified <see cref="ScheduleRestriction"/>.
        /// </summary>
        public static string FieldsToString(this ScheduleRestriction restriction)
        {
            Guard.ArgumentIsNotNull(restriction, nameof(restriction));

            // The leading newline puts each day on its own line after any caller prefix. The list
            // starts on Monday, unlike GetWeekDays.
            const string dayFormat =
"\nMon: {0}\nTue: {1}\nWed: {2}\nTh: {3}\nFr: {4}\nSat: {5}\nSun: {6}";

            return string.Format(
                dayFormat,
                restriction.MondayRestriction.FieldsToString(),
                restriction.TuesdayRestriction.FieldsToString(),
                restriction.WednesdayRestriction.FieldsToString(),
                restriction.ThursdayRestriction.FieldsToString(),
                restriction.FridayRestriction.FieldsToString(),
                restriction.SaturdayRestriction.FieldsToString(),
                restriction.SundayRestriction.FieldsToString());
        }

        private static string FieldsToString(this DayRestriction restriction)
        {
            const string format = 
@"UseDayLimit = {0}, DayLimitInSec = {1}, UseOutage = {2}, OutageRegularityInSec = {3}, OutageDurationInSec = {4}, UseDayRanges = {5}, DayRanges = [{6}]";

            return string.Format(format, 
                restriction.DayLimitInSeconds.Enabled, 
                restriction.DayLimitInSeconds.Value, 
                restriction.OutageEnabled,
                restriction.Outage.PeriodInSeconds,
                restriction.Outage.DurationInSeconds,
                restriction.TimeOfDayRangesEnabled,
                string.Join("; ", restriction.TimeOfDayRanges.Select(FieldsToString)));
        }

        private static string FieldsToString(TimeOfDayRange timeOfDayRange)
        {
            // Bounds are printed as raw second counts, e.g. 0 and 86400 for a whole-day range.
            return $"Restriction = {timeOfDayRange.Restriction}, FromSec = {timeOfDayRange.FromSeconds}, ToSec = {timeOfDayRange.ToSeconds}";
        }
    }
}
