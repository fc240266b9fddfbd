using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;

/// <summary>
/// The fields that Structs/Struct.Gen.cs reads by short name and no Module1 file declared: struct
/// lists and an embedded struct as the other accessors read them, a list of times as the 64-bit
/// Prague times of DateTimePragueVector, and a signed 32-bit field.
/// </summary>
internal partial class Module1
{
    internal static IExtendedList<FolderRule> vhx(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<FolderRule>(holder, offset, size, field);

    internal static IExtendedList<PrWeakSettingsFoundPerUserAlertInfo> vhw(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<PrWeakSettingsFoundPerUserAlertInfo>(holder, offset, size, field);

    internal static unsafe IExtendedList<DateTime> vhu(IStructHolder holder, ulong offset, ulong size, ulong field)
        => new DateTimePragueVector(new StructHolderFieldReference(holder, (byte*)holder.GetValue() + offset), UInt64VectorApi());

    internal static KeySerialNumber vht(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<KeySerialNumber>(holder, offset, size, field);

    internal static int vhs(IStructHolder holder, ulong offset, ulong size, ulong field)
        => unchecked((int)NativeFieldAccess.ReadUInt32(holder, offset, size, field));

    internal static void vhr(int value, IStructHolder holder, ulong offset, ulong size)
        => NativeFieldAccess.WriteUInt32(unchecked((uint)value), holder, offset, size);
}
