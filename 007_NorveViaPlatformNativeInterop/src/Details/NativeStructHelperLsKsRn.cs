namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// The struct, list and text field accessors that the standalone Prague structs (UpdateSettings,
    /// UpdateTaskSettings and the records they embed) call: offset and size in bytes of the field in its
    /// struct, then the field's number for reads. They read and write through NativeFieldAccess.
    /// </summary>
    internal static class NativeStructHelperLsKsRn
    {
        public static T ReadStructProperty<T>(IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => NativeFieldAccess.ReadStruct<T>(holder, offset, size, field);

        public static IExtendedList<T> ReadStructArrayProperty<T>(IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => NativeFieldAccess.ReadStructList<T>(holder, offset, size, field);

        public static string ReadStringProperty(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadString(holder, offset, size, field);

        public static void WriteStringProperty(string value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteString(value, holder, offset, size);
    }
}
