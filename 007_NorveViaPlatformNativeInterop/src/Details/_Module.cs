using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// The field accessors that Cfg and CfgEx call: offset and size in bytes of the field, then the field's
    /// number for reads. Each does the work of the NativeFieldAccess member of its kind; the 'settings'
    /// slot is a pointer field to a serializable of any struct id, read and written as Module1 does.
    /// </summary>
    internal static class _Module
    {
        public static void WriteUInt32(uint value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteUInt32(value, holder, offset, size);

        public static void WriteBool(bool value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteBool(value, holder, offset, size);

        public static string ReadString(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadString(holder, offset, size, field);

        public static void WriteString(string value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteString(value, holder, offset, size);

        public static TaskSchedule ReadTaskSchedule(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<TaskSchedule>(holder, offset, size, field);

        public static TaskRunAs ReadTaskRunAs(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<TaskRunAs>(holder, offset, size, field);

        public static TaskSleepingMode ReadTaskSleepingMode(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<TaskSleepingMode>(holder, offset, size, field);

        public static AKUnsupportedFields ReadAKUnsupportedFields(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<AKUnsupportedFields>(holder, offset, size, field);

        public static IExtendedList<CfgEx> ReadCfgExList(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStructList<CfgEx>(holder, offset, size, field);

        public static PragueStruct ReadStruct(IStructHolder holder, ulong offset, ulong size, ulong field)
            => global::Module1.vmu(holder, offset, size, field);

        public static void WriteStruct(PragueStruct value, IStructHolder holder, ulong offset, ulong size)
            => global::Module1.vmt(value, holder, offset, size);
    }
}
