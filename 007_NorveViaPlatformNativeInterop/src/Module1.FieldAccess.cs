// The field accessors are also reached as HolderExt by part of the generated Prague structs.
global using HolderExt = global::Module1;
// and, by the .2 Prague wrappers, by their short names alone.
global using static Module1;
using NorveVia.Platform.NativeInterop.Details;

/// <summary>
/// The field accessors that the generated Prague structs call by their short names; each does the
/// work of the NativeFieldAccessor member of the same kind (offset and size in bytes, then the
/// field's number for reads).
/// </summary>
internal partial class Module1
{
    internal static uint vms(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccessor.ReadUInt32(holder, offset, size, field);

    internal static void vmr(uint value, IStructHolder holder, ulong offset, ulong size)
        => NativeFieldAccessor.WriteUInt32(value, holder, offset, size);

    internal static void ymt(uint value, IStructHolder holder, ulong offset, ulong size)
        => NativeFieldAccessor.WriteUInt32(value, holder, offset, size);

    internal static ulong vmm(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccessor.ReadUInt64(holder, offset, size, field);

    internal static void vml(ulong value, IStructHolder holder, ulong offset, ulong size)
        => NativeFieldAccessor.WriteUInt64(value, holder, offset, size);

    /// <summary>
    /// A bool field of one byte or four, as the size says: any nonzero value reads as true, and true is written as 1.
    /// </summary>
    internal static bool vmq(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadBool(holder, offset, size, field);

    internal static void vmp(bool value, IStructHolder holder, ulong offset, ulong size)
        => NativeFieldAccess.WriteBool(value, holder, offset, size);

    internal static string vmo(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccessor.ReadString(holder, offset, size, field);

    internal static void vmn(string value, IStructHolder holder, ulong offset, ulong size)
        => NativeFieldAccessor.WriteString(value, holder, offset, size);

    internal static byte vmk(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccessor.ReadByte(holder, offset, size, field);

    internal static void vmj(byte value, IStructHolder holder, ulong offset, ulong size)
        => NativeFieldAccessor.WriteByte(value, holder, offset, size);

    internal static ushort vlr(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccessor.ReadUInt16(holder, offset, size, field);

    internal static void vlq(ushort value, IStructHolder holder, ulong offset, ulong size)
        => NativeFieldAccessor.WriteUInt16(value, holder, offset, size);

    internal static void SetBoolean(bool value, IStructHolder holder, ulong offset, ulong size)
        => vmp(value, holder, offset, size);
}
