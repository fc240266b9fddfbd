/*
 * Reads and rewrites the daily access schedules of parental control, where each day holds a list
 * of ranges in seconds from midnight, each marked allowed or denied. BlockAccess writes a schedule
 * from an hour pair, and GetDenyAccessInterval reads the denied hours back from it; both sides use
 * the same encoding, so a blocked night such as 22 to 7 round-trips. The week-level checks build
 * on these readers to decide whether working days or weekend days still share one plain start/end
 * pattern. The remaining helpers produce time sequences and readable trace strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.Resources;
using NorveVia.Kis.UI.Framework;
using NorveVia.Kis.UI.ParentalControl.Model.Structs;
using NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    public static class DayTimeSpaceExtensions
    {
        /// <summary>
        /// Values of the Enabled field of a range; nothing else in this class treats other values
        /// as allowed or denied.
        /// </summary>
        private const uint DenyAccess = 2;

        private const uint AllowAccess = 1;

        private const uint MinuteLengthInSeconds = 60;

        private const uint HourLengthInSeconds = 60 * MinuteLengthInSeconds;

        private const uint DayLengthInSeconds = 24 * HourLengthInSeconds;

        private const int OneDayInHours = 24;

        private const uint StartOfDay = 0;

        /// <summary>
        /// Exclusive end of a day (86400), so a range ending here covers the last second.
        /// </summary>
        private const uint EndOfDay = DayLengthInSeconds;

        public static bool ContainsOnlyOneDenyAccessInterval(this DayTimeSpace dayTimeSpace)
        {
            // True for either one denied range or two denied ranges that together wrap midnight.
            return GetDenyAccessInterval(dayTimeSpace).HasValue;
        }

        public static bool IsDenyAccessSet(this DayTimeSpace dayTimeSpace)
        {
            return dayTimeSpace.DayRanges.Any(range => range.Enabled == DenyAccess);
        }

        /// <summary> Denied interval is a sub interval whose all the minutes are denied to the restricted user and should not be null</summary>
        public static Option<Tuple<uint, uint>> GetDenyAccessInterval(this DayTimeSpace dayTimeSpace)
        {
            int deniedIntervalsCount = dayTimeSpace.DayRanges.Count(range => range.Enabled == DenyAccess);

            if (deniedIntervalsCount == 2)
            {
                var start = dayTimeSpace.DayRanges.First(range => range.Enabled == DenyAccess);
                var end = dayTimeSpace.DayRanges.Last(range => range.Enabled == DenyAccess);

                if (IsContinuousInterval(start, end))
                {
                    // Two denied ranges touching both day edges form one night block, reported as
                    // (evening start, morning end). For example, denied 0–25200 and 79200–86400
                    // give (22, 7).
                    return NorveVia.UI.Framework.Eka.Optional.Option.Some(Tuple.Create(end.TimeFrom / HourLengthInSeconds, start.TimeTo / HourLengthInSeconds));
                }
            }

            if (deniedIntervalsCount == 1)
            {
                var singleDeniedInterval = dayTimeSpace.DayRanges.First(r => r.Enabled == DenyAccess);
                // Division truncates, so a range ending at 7:30 reports hour 7.
                return NorveVia.UI.Framework.Eka.Optional.Option.Some(Tuple.Create(singleDeniedInterval.TimeFrom / HourLengthInSeconds, singleDeniedInterval.TimeTo / HourLengthInSeconds));
            }

            // Zero denied ranges, more than two, or two that do not reach both day edges all give
            // no value.
            return NorveVia.UI.Framework.Eka.Optional.Option.None<Tuple<uint, uint>>();
        }

        public static void AllowAccessForWholeDay(this DayTimeSpace dayTimeSpace)
        {
            dayTimeSpace.UseDayRanges = false;
            dayTimeSpace.DayRanges.Clear();
            // A single allowed range over the whole day, with day ranges switched off.
            dayTimeSpace.DayRanges.Add(new DayTimeRange2
            {
                Enabled = AllowAccess,
                TimeFrom = StartOfDay,
                TimeTo = EndOfDay
            });
        }

        public static bool IsWholeDayAllowed(this DayTimeSpace dayTimeSpace)
        {
            // Also true when the list is empty.
            return dayTimeSpace.DayRanges.All(day => day.Enabled == AllowAccess);
        }

        public static void BlockAccess(this DayTimeSpace dayTimeSpace, uint fromHour, uint toHour)
        {
            // An empty span leaves the existing ranges untouched.
            if (fromHour == toHour)
            {
                return;
            }

            // A reversed pair means the denied time wraps midnight. The hours are swapped so the
            // middle range becomes the allowed one and both outer ranges are denied.
            var allowedInterval = fromHour > toHour;

            if (allowedInterval)
            {
                var n = fromHour;
                fromHour = toHour;
                toHour = n;
            }

            var time1 = fromHour * HourLengthInSeconds;
            var time2 = toHour * HourLengthInSeconds;

            // Replaces every existing range, giving at most three ranges that cover the day
            // without gaps.
            dayTimeSpace.DayRanges.Clear();
            dayTimeSpace.UseDayRanges = true;

            //[0:00 ... fromHour]
            if (time1 != StartOfDay)
            {
                dayTimeSpace.DayRanges.Add(new DayTimeRange2
                {
                    Enabled = allowedInterval ? DenyAccess : AllowAccess,
                    TimeFrom = StartOfDay,
                    TimeTo = time1
                });
            }

            //[fromHour ... toHour]
            dayTimeSpace.DayRanges.Add(new DayTimeRange2
            {
                Enabled = allowedInterval ? AllowAccess : DenyAccess,
                TimeFrom = time1,
                TimeTo = time2
            });

            //[toHour ... 23:59]
            if (time2 != DayLengthInSeconds)
            {
                dayTimeSpace.DayRanges.Add(new DayTimeRange2
                {
                    Enabled = allowedInterval ? DenyAccess : AllowAccess,
                    TimeFrom = time2,
                    TimeTo = EndOfDay
                });
            }
        }

        private static bool IsContinuousInterval(DayTimeRange2 first, DayTimeRange2 second)
        {
            // Requires a gap between the two ranges, so overlapping or touching ranges do not
            // count as one night block.
            return first.TimeTo < second.TimeFrom && first.TimeFrom == StartOfDay && second.TimeTo == EndOfDay;
        }

        public static bool IsScheduleSimple(this List<DayTimeSpace> days)
        {
            // With fewer than two days, there is nothing to compare.
            if (days.Count < 2)
                return true;

            // Days with no denial map to (0, 0), so a fully allowed day only matches other fully
            // allowed days.
            var deniedIntervals = days.ConvertAll(GetSingleDenyAccessInterval);

            if (!deniedIntervals.All(t => t.HasValue))
                return false;

            var deniedInterval = deniedIntervals.First().Value;

            // Simple means every day has the same denied hour pair as the first day.
            return deniedIntervals.Skip(1).All(t => t.Value.Item1 == deniedInterval.Item1 && t.Value.Item2 == deniedInterval.Item2);
        }

        private static Option<Tuple<uint, uint>> GetSingleDenyAccessInterval(DayTimeSpace dayTimeSpace)
        {
            if (!dayTimeSpace.UseDayRanges || dayTimeSpace.DayRanges.All(range => range.Enabled == AllowAccess))
            {
                return NorveVia.UI.Framework.Eka.Optional.Option.Some(Tuple.Create((uint)0, (uint)0));
            }
            return dayTimeSpace.GetDenyAccessInterval();
        }

        public static bool IsAllWorkingDaysAllowed(this WeekTimeSpace2 weekTimeSpace)
        {
            return weekTimeSpace.GetWorkingDays().All(day => day.IsWholeDayAllowed());
        }

        public static bool UseStartEndTimeForWorkingDays(this WeekTimeSpace2 weekTimeSpace)
        {
            // True when all working days are fully allowed, or when they share one uncustomized
            // pattern.
            return weekTimeSpace.IsAllWorkingDaysAllowed() || !WorkingDaysBedTimeRestrictionsWasCustomized(weekTimeSpace);
        }

        private static bool WorkingDaysBedTimeRestrictionsWasCustomized(WeekTimeSpace2 weekTimeSpace)
        {
            var monday = weekTimeSpace.Monday;
            var tuesday = weekTimeSpace.Tuesday;
            var wednesday = weekTimeSpace.Wednesday;
            var thursday = weekTimeSpace.Thursday;
            var friday = weekTimeSpace.Friday;

            // Any difference in range count between Monday and another day already means the days
            // differ.
            var count = monday.DayRanges.Count;
            if (count != tuesday.DayRanges.Count)
            {
                return true;
            }
            if (count != wednesday.DayRanges.Count)
            {
                return true;
            }
            if (count != thursday.DayRanges.Count)
            {
                return true;
            }
            if (count != friday.DayRanges.Count)
            {
                return true;
            }

            var comparer = new DayTimeRange2Comparer();

            // Each of the other days is compared against Monday's ranges using the comparer's
            // notion of equality.
            if (monday.DayRanges.Except(tuesday.DayRanges, comparer).Any())
            {
                return true;
            }

            if (monday.DayRanges.Except(wednesday.DayRanges, comparer).Any())
            {
                return true;
            }
            if (monday.DayRanges.Except(thursday.DayRanges, comparer).Any())
            {
                return true;
            }
            if (monday.DayRanges.Except(friday.DayRanges, comparer).Any())
            {
                return true;
            }
            // With identical days, the schedule still counts as customized when the denied
            // interval spans all 24 hours. A wrapped interval such as (22, 7) makes the unsigned
            // difference wrap around, so it never equals 24 and gives false.
            var limits = monday.GetDenyAccessInterval();
            if (limits.HasValue)
            {
                return limits.Value.Item2 - limits.Value.Item1 == OneDayInHours;
            }
            // Identical days with no readable denied interval are treated as customized.
            return true;
        }

        public static bool IsAllWeekendDaysAllowed(this WeekTimeSpace2 weekTimeSpace)
        {
            return weekTimeSpace.GetWeekendDays().All(day => day.IsWholeDayAllowed());
        }

        public static bool UseStartEndTimeForWeekendDays(this WeekTimeSpace2 weekTimeSpace)
        {
            // Same rule as for working days, applied to the weekend.
            return weekTimeSpace.IsAllWeekendDaysAllowed() || !weekTimeSpace.WeekendDaysBedTimeRestrictionsWasCustomized();
        }

        private static bool WeekendDaysBedTimeRestrictionsWasCustomized(this WeekTimeSpace2 weekTimeSpace)
        {
            var saturday = weekTimeSpace.Saturday;
            var sunday = weekTimeSpace.Sunday;
            // Saturday is the reference, checked in the same way as Monday is for working days.
            if (saturday.DayRanges.Count != sunday.DayRanges.Count)
            {
                return true;
            }
            if (saturday.DayRanges.Except(sunday.DayRanges, new DayTimeRange2Comparer()).Any())
            {
                return true;
            }
            var limits = saturday.GetDenyAccessInterval();
            if (limits.HasValue)
            {
                return limits.Value.Item2 - limits.Value.Item1 == OneDayInHours;
            }
            return true;
        }

        /// <summary>
        /// Создает перечислимый тип из последовательности времени с определенным интервалом
        /// </summary>
        /// <param name="beginTime">Начальное время</param>
        /// <param name="incrementTime">Интервал, через которого будут генерироваться значения</param>
        /// <param name="count">Количество значений</param>
        public static IEnumerable<TimeSpan> CreateTimeSpanEnumerable(TimeSpan beginTime, TimeSpan incrementTime, int count)
        {
            // The product is computed in long before the check.
            Guard.Argument(incrementTime.Ticks * count <= long.MaxValue);
            // Lazy sequence of begin + i × increment for i from 0 to count − 1. For example, 00:00
            // with 30-minute steps and count 48 yields 00:00 through 23:30.
            return Enumerable.Range(0, count).Select(i => beginTime.Add(new TimeSpan(incrementTime.Ticks * i)));
        }

        public static string FieldsToString(this DayTimeSpace dayTimeSpace)
        {
            // Diagnostic text: each seconds value appears both formatted and raw, and ranges are
            // joined with "; ".
            return string.Format("UseDayLimit = {0}, DayLimit = {1} ({2}); " +
                                 "UseOutage = {3}, OutageRegularity = {4} ({5}), OutageDuration = {6} ({7}); " +
                                 "UseDayRanges = {8}, DayRanges = [{9}]",
                                 dayTimeSpace.UseDayLimit, FormatSeconds(dayTimeSpace.DayLimitInSeconds), dayTimeSpace.DayLimitInSeconds,
                                 dayTimeSpace.UseOutage, FormatSeconds(dayTimeSpace.OutageRegularityInSeconds), dayTimeSpace.OutageRegularityInSeconds, FormatSeconds(dayTimeSpace.OutageDurationInSeconds), dayTimeSpace.OutageDurationInSeconds,
                                 dayTimeSpace.UseDayRanges, string.Join("; ", dayTimeSpace.DayRanges.Select(FieldsToString)));
        }

        private static string FieldsToString(DayTimeRange2 dayTimeRange)
        {
            // Enabled is cast to RangeRestriction, so its enum name is printed.
            return string.Format("Enabled = {0}, TimeFrom = {1} ({2}), TimeTo = {3} ({4})", (RangeRestriction)dayTimeRange.Enabled, FormatSeconds(dayTimeRange.TimeFrom), dayTimeRange.TimeFrom, FormatSeconds(dayTimeRange.TimeTo), dayTimeRange.TimeTo);
        }

        public static string FormatSeconds(uint seconds)
        {
            return seconds == OneDayInHours * HourLengthInSeconds // round up to 24:00 for easier reading
                ? "24:00"
                : TimeSpan.FromSeconds(seconds).ToString(seconds < DayLengthInSeconds ? @"hh\:mm" : @"d\.hh\:mm");
        }
    }
}
