using System;

namespace NorveVia.UI.Framework.Extensions.DateTimes
{
    /// <summary>
    /// Windows file times (100-ns ticks since 1601-01-01 UTC) as dates.
    /// </summary>
    public static class DateTimeFile
    {
        /// <summary>
        /// UTC date of a Windows file time, or <see cref="DateTime.MinValue"/> for a value out of range.
        /// </summary>
        public static DateTime FromFileTimeUtcSafe(long fileTime)
        {
            try
            {
                return DateTime.FromFileTimeUtc(fileTime);
            }
            catch (ArgumentOutOfRangeException)
            {
                return DateTime.MinValue;
            }
        }
    }
}
