using System;

namespace NorveVia.UI.Framework.Extensions.DateTimes
{
    /// <summary>
    /// Unix time: the epoch, and the date of a time stamp counted in seconds after it.
    /// </summary>
    public static class DateTimeUnix
    {
        /// <summary>
        /// 1970-01-01 00:00:00 UTC, the date that a zero time stamp stands for.
        /// </summary>
        public static DateTime InitialDateTime => DateTime.UnixEpoch;

        /// <summary>
        /// UTC date of seconds since 1970-01-01 UTC.
        /// </summary>
        public static DateTime FromUnixTimeStamp(long seconds) => seconds.FromUnixTimeStamp();
    }
}
