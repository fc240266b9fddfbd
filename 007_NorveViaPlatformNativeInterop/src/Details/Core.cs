namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// The Prague struct field accessors by the names the 16-byte-string generation of Structs calls
    /// (Structs/RegKeyInfo.2.cs, FileInfo.2.cs, HTTPScanSettings.2.cs): each takes the holder, the
    /// field's byte offset and size (and, for reads, the field's number), as NativeFieldAccess does,
    /// which does the work.
    /// </summary>
    internal static class Core
    {
        public static bool GetBool(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadBool(holder, offset, size, field);

        public static void SetBool(bool value, IStructHolder holder, ulong offset, ulong size) => NativeFieldAccess.WriteBool(value, holder, offset, size);

        public static byte GetInt8(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadByte(holder, offset, size, field);

        public static void SetInt8(byte value, IStructHolder holder, ulong offset, ulong size) => NativeFieldAccess.WriteByte(value, holder, offset, size);

        public static uint GetUInt32(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadUInt32(holder, offset, size, field);

        public static void SetUInt32(uint value, IStructHolder holder, ulong offset, ulong size) => NativeFieldAccess.WriteUInt32(value, holder, offset, size);

        public static string GetString(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadString(holder, offset, size, field);

        public static void SetString(string value, IStructHolder holder, ulong offset, ulong size) => NativeFieldAccess.WriteString(value, holder, offset, size);

        public static T GetObjectProperty<T>(IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => NativeFieldAccess.ReadStruct<T>(holder, offset, size, field);

        public static IExtendedList<T> GetStructList<T>(IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => NativeFieldAccess.ReadStructList<T>(holder, offset, size, field);
    }
}
