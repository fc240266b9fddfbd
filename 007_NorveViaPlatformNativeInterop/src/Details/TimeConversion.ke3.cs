// The conversions DateTimeConverter hands on to. Unix times are seconds since 1 Jan 1970, as
// Module1.FromUnixSeconds/ToUnixSeconds read and write them; one read back is marked UTC, as the
// Prague time is, so ToLocalTimeSafe() gives the local time its callers take. The code says nothing of the Prague
// 64-bit time's unit: it is taken as 100-ns ticks since 1 Jan 1601 (the Windows file time, as other
// native timestamps of this product are read). The invalid Unix time is the all-ones value (the
// native -1 marker).
using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal static class TimeConversion
    {
        internal static DateTime ConvertToDateTime(ulong unixTime) => DateTime.SpecifyKind(Module1.FromUnixSeconds(unixTime), DateTimeKind.Utc);

        internal static ulong ConvertToUnixTime(DateTime dateTime) => Module1.ToUnixSeconds(dateTime);

        internal static DateTime ConvertPragueTimeToDateTime(ulong pragueTime) => DateTime.FromFileTimeUtc((long)pragueTime);

        internal static ulong ConvertToPragueTime(DateTime dateTime) => (ulong)dateTime.ToFileTimeUtc();

        internal static uint InvalidUnixTime() => uint.MaxValue;
    }
}
