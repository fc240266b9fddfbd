// The fields of the records in ScheduleConditions.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, laid out after the fields the file reads, in the order the
// code names them; the types follow the names (flags bool, texts 32 bytes, ids and counts 4-byte values)
// and the enums the code names.
namespace NorveVia.Platform.NativeInterop.Eka.Scheduler
{
    public partial class ScheduleConditions
    {
        public unsafe uint Duration
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 4)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 4)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint WeekDays
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 8)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 8)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint MonthDays
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 12)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 12)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint ScheduleFrom
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 16)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 16)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint ScheduleTo
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 20)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 20)) = value; global::System.GC.KeepAlive(this); }
        }
    }
}
