using System;

namespace NorveVia.UI.Framework.Extensions.DateTimes
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Local time that never throws: values out of the convertible range come back unchanged.
        /// An unspecified kind is taken as local, or as UTC with <paramref name="treatUnspecifiedAsUtc"/>.
        /// </summary>
        public static DateTime ToLocalTimeSafe(this DateTime value, bool treatUnspecifiedAsUtc = false)
        {
            if (value.Kind == DateTimeKind.Local || (value.Kind == DateTimeKind.Unspecified && !treatUnspecifiedAsUtc))
            {
                return value;
            }

            if (value == DateTime.MinValue || value == DateTime.MaxValue)
            {
                return value;
            }

            try
            {
                return DateTime.SpecifyKind(value, DateTimeKind.Utc).ToLocalTime();
            }
            catch (ArgumentException)
            {
                return value;
            }
        }

        /// <summary>
        /// Windows file time (UTC), or 0 for dates before the file time epoch.
        /// </summary>
        public static long ToFileTimeUtcSafe(this DateTime value)
        {
            try
            {
                return value.ToFileTimeUtc();
            }
            catch (ArgumentOutOfRangeException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Seconds since 1970-01-01 UTC.
        /// </summary>
        public static long ToUnixTimeStamp(this DateTime value)
        {
            var utc = value.Kind == DateTimeKind.Local ? value.ToUniversalTime() : DateTime.SpecifyKind(value, DateTimeKind.Utc);
            return new DateTimeOffset(utc).ToUnixTimeSeconds();
        }

        /// <summary>
        /// UTC date of seconds since 1970-01-01 UTC.
        /// </summary>
        public static DateTime FromUnixTimeStamp(this long seconds) => DateTimeOffset.FromUnixTimeSeconds(seconds).UtcDateTime;
    }
}
