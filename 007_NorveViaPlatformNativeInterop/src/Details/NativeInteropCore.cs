using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// The field reads and writes that the parental control structs (DayTimeSpace, WeekTimeSpace2, the
    /// application, computer and internet control settings) call: offset and size in bytes of the field
    /// in its struct, then the field's number for reads. Each does the work of the NativeFieldAccess
    /// member of its kind; a time field holds seconds since 1 Jan 1970.
    /// </summary>
    internal static class NativeInteropCore
    {
        public static bool GetBooleanProperty(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadBool(holder, offset, size, field);

        public static void SetBooleanProperty(bool value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteBool(value, holder, offset, size);

        public static uint GetUint32Property(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadUInt32(holder, offset, size, field);

        public static void SetUint32Property(uint value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteUInt32(value, holder, offset, size);

        public static ulong GetUint64Property(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadUInt64(holder, offset, size, field);

        public static void SetUint64Property(ulong value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteUInt64(value, holder, offset, size);

        public static string GetStringProperty(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadString(holder, offset, size, field);

        public static void SetStringProperty(string value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteString(value, holder, offset, size);

        public static DateTime GetDateTimeProperty(IStructHolder holder, ulong offset, ulong size, ulong field)
            => Module1.FromUnixSeconds(NativeFieldAccess.ReadUInt64(holder, offset, size, field));

        public static void SetDateTimeProperty(DateTime value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccess.WriteUInt64(Module1.ToUnixSeconds(value), holder, offset, size);

        public static IExtendedList<uint> GetArrayProperty<T>(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadUInt32List(holder, offset, size, field);

        public static IExtendedList<T> GetStructFieldArray<T>(IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => NativeFieldAccess.ReadStructList<T>(holder, offset, size, field);

        /// <summary>
        /// The struct embedded in the parent at the offset: a view on the parent's memory, which keeps the
        /// parent's holder alive. The parent's onCast callback is told when the view is made; ranAway is
        /// not called, since nothing here sees the view dropped.
        /// </summary>
        public static T GetStructField<TParent, T>(IStructHolder holder, ulong offset, ulong size, ulong field,
            Action<PragueStruct> onCast, Action<PragueStruct> ranAway)
            where TParent : PragueStruct where T : PragueStruct
        {
            var result = NativeFieldAccess.ReadStruct<T>(holder, offset, size, field);
            onCast?.Invoke(result);
            return result;
        }
    }
}
