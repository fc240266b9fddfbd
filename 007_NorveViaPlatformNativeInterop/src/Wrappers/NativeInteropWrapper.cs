using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Wrappers
{
    /// <summary>
    /// The field accessors that the KlAv structs (Structs.KlAv.cs) call: offset and size in bytes of the
    /// field, then the field's number for reads. Each does the work of the NativeFieldAccess member of its
    /// kind; an enum field is its 32-bit value, a string field the product's native string.
    /// </summary>
    internal static class NativeInteropWrapper
    {
        public static uint ReadUInt32(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadUInt32(holder, offset, size, field);

        public static void WriteUInt32(uint value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteUInt32(value, holder, offset, size);

        public static ulong ReadUInt64(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadUInt64(holder, offset, size, field);

        public static void WriteUInt64(ulong value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteUInt64(value, holder, offset, size);

        public static bool ReadBool(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadBool(holder, offset, size, field);

        public static void WriteBool(bool value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteBool(value, holder, offset, size);

        public static string ReadStringAnsi(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadString(holder, offset, size, field);

        public static void WriteStringAnsi(string value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteString(value, holder, offset, size);

        public static T ReadEnum<T>(IStructHolder holder, ulong offset, ulong size, ulong field) where T : struct, Enum
            => (T)Enum.ToObject(typeof(T), NativeFieldAccess.ReadUInt32(holder, offset, size, field));

        public static void WriteEnum<T>(T value, IStructHolder holder, ulong offset, ulong size) where T : struct, Enum
            => NativeFieldAccess.WriteUInt32(unchecked((uint)Convert.ToInt64(value)), holder, offset, size);

        public static T ReadStruct<T>(IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => NativeFieldAccess.ReadStruct<T>(holder, offset, size, field);

        public static void WriteStruct<T>(T value, IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => NativeFieldAccess.WriteStruct(value, holder, offset, size);

        public static IExtendedList<sbyte> ReadArraySByte(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadSByteList(holder, offset, size, field);

        public static IExtendedList<uint> ReadArrayUInt32(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadUInt32List(holder, offset, size, field);

        public static IExtendedList<T> ReadArray<T>(IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => NativeFieldAccess.ReadStructList<T>(holder, offset, size, field);
    }
}
