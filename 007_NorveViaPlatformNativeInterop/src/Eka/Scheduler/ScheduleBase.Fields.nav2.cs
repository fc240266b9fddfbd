// The fields that ScheduleBase's and WeeklySchedule's Equals read and their files do not hold, and
// WeeklySchedule's constructors (its file has none). The native layout gives no offsets: inferred,
// laid out one after another in the order the code names them; counts, flags and times 4-byte
// values as in ScheduleConditions (24 bytes, ScheduleConditions.Fields.cs), the time type the enum
// the code names. WeeklySchedule's fields follow the 40 bytes of the base.
namespace NorveVia.Platform.NativeInterop.Eka.Scheduler
{
    public partial class ScheduleBase
    {
        public unsafe uint Flags
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 0)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 0)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint ExecutionCount
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 4)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 4)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint PostponeTime
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 8)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 8)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe ScheduleConditions Conditions
        {
            get
            {
                var value = new ScheduleConditions(m_holder, (byte*)GetNativeValue() + 12);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe SystemtimeType TimeType
        {
            get { var value = *((SystemtimeType*)((byte*)GetNativeValue() + 36)); global::System.GC.KeepAlive(this); return value; }
            set { *((SystemtimeType*)((byte*)GetNativeValue() + 36)) = value; global::System.GC.KeepAlive(this); }
        }
    }

    public partial class WeeklySchedule
    {
        internal WeeklySchedule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 3594676312u)
        {
        }

        internal unsafe WeeklySchedule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 3594676312u)
        {
        }

        protected unsafe WeeklySchedule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected WeeklySchedule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        public unsafe uint WeekDays
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 40)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 40)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint TimeOfDay
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 44)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 44)) = value; global::System.GC.KeepAlive(this); }
        }
    }
}
