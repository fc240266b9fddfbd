/*
 * Extension methods on WeekTimeSpace2 that select one day's DayTimeSpace by DayOfWeek, list days
 * in fixed orders for the whole week, weekdays only or weekend only, and format all seven days as
 * text.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    public static class WeekTimeSpaceExtensions
    {
        /// <summary>
        /// Maps each of the seven DayOfWeek values to its field. Any other value, such as
        /// (DayOfWeek)7, throws UnexpectedValueException.
        /// </summary>
        public static DayTimeSpace At(this WeekTimeSpace2 weekTimeSpace, DayOfWeek day)
        {
            return day switch
            {
                DayOfWeek.Sunday => weekTimeSpace.Sunday,
                DayOfWeek.Monday => weekTimeSpace.Monday,
                DayOfWeek.Tuesday => weekTimeSpace.Tuesday,
                DayOfWeek.Wednesday => weekTimeSpace.Wednesday,
                DayOfWeek.Thursday => weekTimeSpace.Thursday,
                DayOfWeek.Friday => weekTimeSpace.Friday,
                DayOfWeek.Saturday => weekTimeSpace.Saturday,
                _ => throw new UnexpectedValueException(day, null, nameof(day))
            };
        }

        /// <summary>
        /// Starts on Sunday, which matches DayOfWeek numbering where Sunday is 0. Because it is an
        /// iterator, each day is read only when the sequence is enumerated.
        /// </summary>
        public static IEnumerable<DayTimeSpace> GetWeekDays(this WeekTimeSpace2 weekTimeSpace)
        {
            yield return weekTimeSpace.Sunday;
            yield return weekTimeSpace.Monday;
            yield return weekTimeSpace.Tuesday;
            yield return weekTimeSpace.Wednesday;
            yield return weekTimeSpace.Thursday;
            yield return weekTimeSpace.Friday;
            yield return weekTimeSpace.Saturday;
        }

        /// <summary>
        /// Yields five days, Monday to Friday.
        /// </summary>
        public static IEnumerable<DayTimeSpace> GetWorkingDays(this WeekTimeSpace2 weekTimeSpace)
        {
            yield return weekTimeSpace.Monday;
            yield return weekTimeSpace.Tuesday;
            yield return weekTimeSpace.Wednesday;
            yield return weekTimeSpace.Thursday;
            yield return weekTimeSpace.Friday;
        }

        /// <summary>
        /// Yields Saturday before Sunday, which is the reverse of their order in GetWeekDays.
        /// </summary>
        public static IEnumerable<DayTimeSpace> GetWeekendDays(this WeekTimeSpace2 weekTimeSpace)
        {
            yield return weekTimeSpace.Saturday;
            yield return weekTimeSpace.Sunday;
        }

        /// <summary>
        /// Starts on Monday, unlike GetWeekDays, and puts one day per line with "\n" between lines
        /// and no trailing newline.
        /// </summary>
        public static string FieldsToString(this WeekTimeSpace2 weekTimeSpace)
        {
            return
                $"Mon: {weekTimeSpace.Monday.FieldsToString()}\n" +
                $"Tue: {weekTimeSpace.Tuesday.FieldsToString()}\n" +
                $"Wed: {weekTimeSpace.Wednesday.FieldsToString()}\n" +
                $"Th: {weekTimeSpace.Thursday.FieldsToString()}\n" +
                $"Fr: {weekTimeSpace.Friday.FieldsToString()}\n" +
                $"Sat: {weekTimeSpace.Saturday.FieldsToString()}\n" +
                $"Sun: {weekTimeSpace.Sunday.FieldsToString()}";
        }
    }
}
