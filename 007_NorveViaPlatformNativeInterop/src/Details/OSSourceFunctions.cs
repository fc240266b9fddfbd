namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// The Prague struct field accessors by the names some generated wrappers (Structs/IdsBannedHost.cs)
    /// call: each takes the holder, the field's byte offset and size (and, for reads, the field's
    /// number), as NativeFieldAccess does, which does the work.
    /// </summary>
    internal static class OSSourceFunctions
    {
        public static T GetStruct<T>(IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => NativeFieldAccess.ReadStruct<T>(holder, offset, size, field);

        public static void SetUInt64(ulong value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteUInt64(value, holder, offset, size);

        public static void SetUInt32(uint value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteUInt32(value, holder, offset, size);

        public static void SetUInt16(ushort value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccessor.WriteUInt16(value, holder, offset, size);

        public static void SetBool(bool value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteBool(value, holder, offset, size);

        public static void SetByte(byte value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteByte(value, holder, offset, size);

        /// <summary>
        /// A live list over a vector field, in the form Structs/LargeFilesScanTaskSettings.cs calls it (a vector
        /// of strings) and Structs/Id0x8B37BC0F.cs (a vector of Prague structs).
        /// </summary>
        public static IExtendedList<T> GetArray<T>(IStructHolder holder, ulong offset, ulong size, ulong field)
        {
            if (typeof(T) == typeof(string))
            {
                return (IExtendedList<T>)NativeFieldAccess.ReadStringList(holder, offset, size, field);
            }
            if (typeof(PragueStruct).IsAssignableFrom(typeof(T)))
            {
                return (IExtendedList<T>)typeof(NativeFieldAccess).GetMethod(nameof(NativeFieldAccess.ReadStructList))
                    .MakeGenericMethod(typeof(T)).Invoke(null, new object[] { holder, offset, size, field });
            }
            throw new System.NotSupportedException($"No native vector of {typeof(T).Name} values.");
        }
    }
}
