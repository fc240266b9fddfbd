using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    /// <summary>
    /// Compares two day time ranges by their fields (Enabled, TimeFrom, TimeTo), as the schedule
    /// checks of DayTimeSpaceExtensions do when they match one day's ranges against another's.
    /// </summary>
    public sealed class DayTimeRange2Comparer : IEqualityComparer<DayTimeRange2>
    {
        public bool Equals(DayTimeRange2 x, DayTimeRange2 y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (x == null || y == null)
                return false;
            return x.Enabled == y.Enabled && x.TimeFrom == y.TimeFrom && x.TimeTo == y.TimeTo;
        }

        public int GetHashCode(DayTimeRange2 obj)
        {
            if (obj == null)
                return 0;
            return (int)(obj.Enabled ^ (obj.TimeFrom << 8) ^ (obj.TimeTo << 16));
        }
    }
}
