/*
 * Converts a Windows file time, counted in 100-nanosecond ticks, to local time. FromFileTime
 * throws for negative or out-of-range input.
 */
using System;

namespace NorveVia.UI.Platform.Reports.Model.Extensions
{
    internal static class OtherExtensions
    {
        public static DateTime ToDateTime( this long dateTimeOffset ) => DateTimeOffset.FromFileTime( dateTimeOffset ).LocalDateTime;
    }
}
