namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// The plain value setters that the standalone Prague structs call: the value, then offset and size in
    /// bytes of the field in its struct. They write through NativeFieldAccess.
    /// </summary>
    internal static class NativeStructHelperU32U8
    {
        public static void WritePropertyByValue(bool value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteBool(value, holder, offset, size);

        public static void WritePropertyByValue(uint value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteUInt32(value, holder, offset, size);
    }
}
