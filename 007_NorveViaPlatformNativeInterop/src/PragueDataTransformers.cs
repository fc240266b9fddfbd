using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop
{
    /// <summary>
    /// The field reads and writes that the PLC checker's and the folder rule's Prague structs import with
    /// "using static": offset and size in bytes of the field in its struct, then the field's number for
    /// reads. Each does the work of the NativeFieldAccessor / NativeFieldAccess member of its kind; a time
    /// field holds seconds since 1 Jan 1970.
    /// </summary>
    internal static class PragueDataTransformers
    {
        public static string GetStringField(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccessor.ReadString(holder, offset, size, field);

        public static void SetStringField(string value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccessor.WriteString(value, holder, offset, size);

        public static DateTime GetDateTimeField(IStructHolder holder, ulong offset, ulong size, ulong field)
            => Module1.FromUnixSeconds(NativeFieldAccessor.ReadUInt64(holder, offset, size, field));

        public static void SetDateTimeField(DateTime value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccessor.WriteUInt64(Module1.ToUnixSeconds(value), holder, offset, size);

        public static void SetBoolField(bool value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteBool(value, holder, offset, size);

        public static void SetByteField(byte value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccessor.WriteByte(value, holder, offset, size);

        public static void SetUInt16Field(ushort value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccessor.WriteUInt16(value, holder, offset, size);

        public static void SetUInt32Field(uint value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccessor.WriteUInt32(value, holder, offset, size);

        public static IExtendedList<byte> GetByteListField(IStructHolder holder, ulong offset, ulong size, ulong field)
            => Module1.vmg(holder, offset, size, field);

        public static T GetStructField<T>(IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => NativeFieldAccess.ReadStruct<T>(holder, offset, size, field);

        public static IExtendedList<T> GetStructListField<T>(IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => NativeFieldAccess.ReadStructList<T>(holder, offset, size, field);

        public static void SetUInt64Field(ulong value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccessor.WriteUInt64(value, holder, offset, size);
    }
}
