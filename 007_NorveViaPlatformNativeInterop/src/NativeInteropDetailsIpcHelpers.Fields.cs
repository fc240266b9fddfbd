using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop
{
    /// <summary>
    /// The bool, time and string field reads and writes of the generated Prague structs that name this
    /// class (Structs/ScheduleSettings.2.cs and its neighbours): a bool takes a four-byte slot (any
    /// nonzero value reads as true, true is written as 1); a time is the Prague 64-bit time, as
    /// TimeConversion reads and writes it; a string field is a native string object of the product's
    /// runtime, worked through NativeFieldAccessor.
    /// </summary>
    internal static unsafe partial class NativeInteropDetailsIpcHelpers
    {
        public static bool GetBool(IStructHolder holder, ulong offset, ulong size, ulong field)
            => *(uint*)Slot(holder, offset, size, 4) != 0;

        public static void SetBool(bool value, IStructHolder holder, ulong offset, ulong size)
            => *(uint*)Slot(holder, offset, size, 4) = value ? 1u : 0u;

        public static DateTime GetDateTime(IStructHolder holder, ulong offset, ulong size, ulong field)
            => TimeConversion.ConvertPragueTimeToDateTime(*(ulong*)Slot(holder, offset, size, 8));

        public static void SetTimeStamp(DateTime value, IStructHolder holder, ulong offset, ulong size)
            => *(ulong*)Slot(holder, offset, size, 8) = TimeConversion.ConvertToPragueTime(value);

        public static string GetString(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccessor.ReadString(holder, offset, size, field);

        public static void SetString(string value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccessor.WriteString(value, holder, offset, size);
    }
}
