using NorveVia.Platform.NativeInterop.Details;

/// <summary>
/// The Prague struct field accessors that the generated wrappers call by these names: each takes
/// the holder, the field's byte offset and size (and, for reads, the field's number), as
/// NativeFieldAccessor does, which does the work.
/// </summary>
internal partial class Module1
{
    internal static string GetStringField(IStructHolder holder, ulong offset, ulong size, ulong field) =>
        NativeFieldAccessor.ReadString(holder, offset, size, field);

    internal static void SetStringField(string value, IStructHolder holder, ulong offset, ulong size) =>
        NativeFieldAccessor.WriteString(value, holder, offset, size);

    internal static void SetUInt32Field(uint value, IStructHolder holder, ulong offset, ulong size) =>
        NativeFieldAccessor.WriteUInt32(value, holder, offset, size);

    /// <summary>
    /// A flag takes one byte or a four-byte slot; the whole slot is written, so 1 or 0.
    /// </summary>
    internal static void SetBooleanField(bool value, IStructHolder holder, ulong offset, ulong size)
    {
        if (size == 4)
        {
            NativeFieldAccessor.WriteUInt32(value ? 1u : 0u, holder, offset, size);
        }
        else
        {
            NativeFieldAccessor.WriteByte(value ? (byte)1 : (byte)0, holder, offset, size);
        }
    }

    internal static string ykh(IStructHolder holder, ulong offset, ulong size, ulong field) => GetStringField(holder, offset, size, field);

    internal static void ykg(string value, IStructHolder holder, ulong offset, ulong size) => SetStringField(value, holder, offset, size);

    internal static void yms(bool value, IStructHolder holder, ulong offset, ulong size) => SetBooleanField(value, holder, offset, size);

    internal static void upa(uint value, IStructHolder holder, ulong offset, ulong size) => SetUInt32Field(value, holder, offset, size);

    internal static void uoz(bool value, IStructHolder holder, ulong offset, ulong size) => SetBooleanField(value, holder, offset, size);
}
