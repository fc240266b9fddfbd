namespace NorveVia.Platform.NativeInterop.Details
{
    using NorveVia.Platform.NativeInterop.Structs;

    /// <summary>
    /// The field writes and struct/text reads that BLBaseSettings calls: offset and size in bytes of
    /// the field in its record, then the field's number for reads. Each does the work of the
    /// NativeFieldAccess member of its kind.
    /// </summary>
    internal static class NativeMarshal
    {
        public static void bytestoconvert_out_bool(bool value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteBool(value, holder, offset, size);

        public static void bytestoconvert_out_uint(uint value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteUInt32(value, holder, offset, size);

        public static string structvalue_to_out_string(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadString(holder, offset, size, field);

        public static void managedstring_to_structvalue(string value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteString(value, holder, offset, size);

        public static BLNotifySettings structvalue_to_managed_out_BLNotifySettings(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<BLNotifySettings>(holder, offset, size, field);

        public static BLReportSettings structvalue_to_managed_out_BLReportSettings(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<BLReportSettings>(holder, offset, size, field);

        public static DndSettings structvalue_to_managed_out_DndSettings(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<DndSettings>(holder, offset, size, field);

        public static PasswordProtectionSettings structvalue_to_managed_out_PasswordProtectionSettings(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<PasswordProtectionSettings>(holder, offset, size, field);

        public static ProxySettings structvalue_to_managed_out_ProxySettings(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<ProxySettings>(holder, offset, size, field);
    }
}
