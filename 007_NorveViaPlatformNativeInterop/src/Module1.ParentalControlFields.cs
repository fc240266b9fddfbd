using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;

/// <summary>
/// The Prague struct fields that the parental-control and application-control structs of
/// DefaultImplementation.g.cs read by short name and no Module1 file declared: the embedded structs
/// (vjz, vkd), the lists (vjy, vkc), a Prague time (vkb reads, vka writes; the time is the 64-bit
/// value TimeConversion reads) and a fixed byte block such as a UUID (vfb reads it whole, vfc writes
/// it, a shorter array leaving the rest as it was).
/// </summary>
internal partial class Module1
{
    internal static AppControlAppCategoryId vjz(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<AppControlAppCategoryId>(holder, offset, size, field);

    internal static FileHashMD5 vkd(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<FileHashMD5>(holder, offset, size, field);

    internal static IExtendedList<PersonalInfoItem> vjy(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<PersonalInfoItem>(holder, offset, size, field);

    internal static IExtendedList<AppControlAppCategoryId> vkc(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<AppControlAppCategoryId>(holder, offset, size, field);

    internal static DateTime vkb(IStructHolder holder, ulong offset, ulong size, ulong field)
        => TimeConversion.ConvertPragueTimeToDateTime(NativeFieldAccess.ReadUInt64(holder, offset, size, field));

    internal static void vka(DateTime value, IStructHolder holder, ulong offset, ulong size)
        => NativeFieldAccess.WriteUInt64(TimeConversion.ConvertToPragueTime(value), holder, offset, size);

    // The same time form by the names Module1.16's umo/ump call.
    internal static ulong ExportOfDateTimeToInt64(DateTime value) => TimeConversion.ConvertToPragueTime(value);

    internal static DateTime ImportOfDateTimeFromInt64(ulong value) => TimeConversion.ConvertPragueTimeToDateTime(value);

    // And by the names Details/DateTimePragueVector.cs calls (qfd reads a slot, qfe writes one).
    internal static DateTime qfd(ulong value) => ImportOfDateTimeFromInt64(value);

    internal static ulong qfe(DateTime value) => ExportOfDateTimeToInt64(value);

    internal static unsafe byte[] vfb(IStructHolder holder, ulong offset, ulong size, ulong field)
    {
        var value = new ReadOnlySpan<byte>((byte*)holder.GetValue() + offset, (int)size).ToArray();
        GC.KeepAlive(holder);
        return value;
    }

    internal static unsafe void vfc(byte[] value, IStructHolder holder, ulong offset, ulong size)
    {
        new ReadOnlySpan<byte>(value, 0, Math.Min(value.Length, (int)size)).CopyTo(new Span<byte>((byte*)holder.GetValue() + offset, (int)size));
        GC.KeepAlive(holder);
    }
}
