using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// The Prague struct field accessors by the names the wrappers of Structs/pragueextensions.cs call:
    /// each takes the holder, the field's byte offset and size (and, for reads, the field's number),
    /// as NativeFieldAccessor does, which does the work.
    /// </summary>
    internal static class StructFieldAccessor
    {
        public static bool GetBool(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadBool(holder, offset, size, field);

        public static void SetBool(bool value, IStructHolder holder, ulong offset, ulong size) => NativeFieldAccess.WriteBool(value, holder, offset, size);

        public static byte GetByte(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccessor.ReadByte(holder, offset, size, field);

        public static void SetByte(byte value, IStructHolder holder, ulong offset, ulong size) => NativeFieldAccessor.WriteByte(value, holder, offset, size);

        public static ushort GetUInt16(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccessor.ReadUInt16(holder, offset, size, field);

        public static void SetUInt16(ushort value, IStructHolder holder, ulong offset, ulong size) => NativeFieldAccessor.WriteUInt16(value, holder, offset, size);

        public static uint GetUInt32(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadUInt32(holder, offset, size, field);

        public static void SetUInt32(uint value, IStructHolder holder, ulong offset, ulong size) => NativeFieldAccess.WriteUInt32(value, holder, offset, size);

        public static ulong GetUInt64(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadUInt64(holder, offset, size, field);

        public static void SetUInt64(ulong value, IStructHolder holder, ulong offset, ulong size) => NativeFieldAccess.WriteUInt64(value, holder, offset, size);

        public static string GetString(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadString(holder, offset, size, field);

        public static void SetString(string value, IStructHolder holder, ulong offset, ulong size) => NativeFieldAccess.WriteString(value, holder, offset, size);

        public static IExtendedList<string> GetStringList(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadStringList(holder, offset, size, field);

        public static T GetStruct<T>(IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct => NativeFieldAccess.ReadStruct<T>(holder, offset, size, field);

        public static IExtendedList<T> GetStructList<T>(IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct => NativeFieldAccess.ReadStructList<T>(holder, offset, size, field);
    }
}
