/*
 * Returns the seven days of the week as a new array, rotated to begin at a chosen day.
 */
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using System;
using System.Linq;

namespace NorveVia.Platform.UI.Settings.Common
{
    public static class WeekDays
    {
        private static readonly DayOfWeek[] _orderedDays = EnumOperations.GetMembers<DayOfWeek>().ToArray();

        public static DayOfWeek[] GetDayOfWeeks(DayOfWeek firstDay)
        {
            Guard.Argument(firstDay >= DayOfWeek.Sunday && firstDay <= DayOfWeek.Saturday, 
                "Day out of range", "firstDay >= DayOfWeek.Sunday && firstDay <= DayOfWeek.Saturday");
            // Cloning stops callers from changing the shared cached array.
            if (firstDay == DayOfWeek.Sunday)
                return (DayOfWeek[])_orderedDays.Clone();

            // The start index is firstDay's numeric value; for Wednesday (3), the loops give
            // Wednesday through Saturday and then Sunday through Tuesday.
            var sundayIndex = (int)firstDay;
            var result = new DayOfWeek[_orderedDays.Length];
            var nextIdx = 0;
            for (var i = sundayIndex; i < _orderedDays.Length; i++)
                result[nextIdx++] = _orderedDays[i];
            for (var i = 0; i < sundayIndex; i++)
                result[nextIdx++] = _orderedDays[i];

            return result;
        }
    }
}
