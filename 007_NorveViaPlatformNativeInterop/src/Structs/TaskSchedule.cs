/*
 * Maps a 152-byte native schedule record onto properties, each reading or writing a fixed offset
 * within the memory Holder points to. Getters for numbers and flags dereference that memory
 * directly and then keep the holder and the wrapper alive. Setters pass the value, offset and
 * width to the _Module writers, and the byte list is reached only through _Module.ReadByteList.
 * Offsets begin at 8, and the byte list at 140 with width 12 ends exactly at the declared size of
 * 152. Declaration order does not follow memory order, so the offset in each accessor is what
 * counts when adding or moving a field.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// This Size has to agree with the width Cfg passes when it reads this block (152 bytes at
    /// offset 64), because Cfg lays out its next member directly after it at 216.
    /// </summary>
    [NativeStructInfo(Id = 3803709952u, Size = 152u)]
    public class TaskSchedule : PragueStruct
    {
        /// <summary>
        /// Wraps memory already held by the given holder. Because this constructor is internal,
        /// only this assembly can attach a wrapper to existing memory.
        /// </summary>
        internal TaskSchedule(IStructHolder holder) : base(holder) { }

        /// <exclude/>
        protected TaskSchedule(uint id) : base(id) {}

        /// <summary>
        /// Creates a standalone schedule by giving the base this type's own Id, the same value as
        /// in the NativeStructInfo attribute.
        /// </summary>
        public TaskSchedule() : base(3803709952u) { }

        public virtual uint Mode
        {
            // The four bytes at offset 8 are read as an unsigned integer. Holder and this stay
            // reachable until after the read, so collection cannot reclaim them while the raw
            // pointer is in use.
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 8); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 8u, 4u); System.GC.KeepAlive(this); }
        }

        /// <summary>
        /// Mode and Type occupy offsets 8 and 12; bytes 0 to 7 are not accessed by any property
        /// here.
        /// </summary>
        public virtual uint Type
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 12); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 12u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual uint Every
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 16); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 16u, 4u); System.GC.KeepAlive(this); }
        }

        /// <summary>
        /// MinutesCount and HoursCount are the only 2-byte fields. They share the 4 bytes from 20
        /// to 23, so their setters pass width 2 and their getters read ushort. Widening either one
        /// to a uint would overlap the other.
        /// </summary>
        public virtual ushort MinutesCount
        {
            get { var holder = Holder; unsafe { var result = *(ushort*)((nint)holder.GetValue() + 20); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt16(value, Holder, 20u, 2u); System.GC.KeepAlive(this); }
        }

        public virtual ushort HoursCount
        {
            get { var holder = Holder; unsafe { var result = *(ushort*)((nint)holder.GetValue() + 22); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt16(value, Holder, 22u, 2u); System.GC.KeepAlive(this); }
        }

        /// <summary>
        /// The layout returns to 4-byte fields here: DaysCount, WeeksCount and MonthsCount follow
        /// at 24, 28 and 32.
        /// </summary>
        public virtual uint DaysCount
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 24); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 24u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual uint WeeksCount
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 28); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 28u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual uint MonthsCount
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 32); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 32u, 4u); System.GC.KeepAlive(this); }
        }

        /// <summary>
        /// The seven weekday flags each take a 4-byte slot at offset 36 plus 4 times the digit, so
        /// WeekDay3 sits at 36 + 12 = 48 and WeekDay6 at 60. Each getter tests only the first byte
        /// of its slot against zero, while the setter writes all 4 bytes.
        /// </summary>
        public virtual bool WeekDay0
        {
            get { var holder = Holder; unsafe { bool result = *(byte*)((nint)holder.GetValue() + 36) != 0; System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteBool(value, Holder, 36u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual bool WeekDay1
        {
            get { var holder = Holder; unsafe { bool result = *(byte*)((nint)holder.GetValue() + 40) != 0; System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteBool(value, Holder, 40u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual bool WeekDay2
        {
            get { var holder = Holder; unsafe { bool result = *(byte*)((nint)holder.GetValue() + 44) != 0; System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteBool(value, Holder, 44u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual bool WeekDay3
        {
            get { var holder = Holder; unsafe { bool result = *(byte*)((nint)holder.GetValue() + 48) != 0; System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteBool(value, Holder, 48u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual bool WeekDay4
        {
            get { var holder = Holder; unsafe { bool result = *(byte*)((nint)holder.GetValue() + 52) != 0; System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteBool(value, Holder, 52u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual bool WeekDay5
        {
            get { var holder = Holder; unsafe { bool result = *(byte*)((nint)holder.GetValue() + 56) != 0; System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteBool(value, Holder, 56u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual bool WeekDay6
        {
            get { var holder = Holder; unsafe { bool result = *(byte*)((nint)holder.GetValue() + 60) != 0; System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteBool(value, Holder, 60u, 4u); System.GC.KeepAlive(this); }
        }

        /// <summary>
        /// Time sits at 68, after UseTime at 64 even though UseTime is declared below it;
        /// LastRunTime follows at 72.
        /// </summary>
        public virtual uint Time
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 68); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 68u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual uint LastRunTime
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 72); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 72u, 4u); System.GC.KeepAlive(this); }
        }

        /// <summary>
        /// This flag fills the slot at 64, between WeekDay6 at 60 and Time at 68.
        /// </summary>
        public virtual bool UseTime
        {
            get { var holder = Holder; unsafe { bool result = *(byte*)((nint)holder.GetValue() + 64) != 0; System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteBool(value, Holder, 64u, 4u); System.GC.KeepAlive(this); }
        }

        /// <summary>
        /// This flag continues the sequence at 76. The four values that follow, StartDelta,
        /// PrepareStartDelta, WorkingTimeout and StartDelay, take offsets 80, 84, 88 and 92.
        /// </summary>
        public virtual bool RaiseIfSkipped
        {
            get { var holder = Holder; unsafe { bool result = *(byte*)((nint)holder.GetValue() + 76) != 0; System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteBool(value, Holder, 76u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual uint StartDelta
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 80); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 80u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual uint PrepareStartDelta
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 84); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 84u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual uint WorkingTimeout
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 88); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 88u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual uint StartDelay
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 92); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 92u, 4u); System.GC.KeepAlive(this); }
        }

        /// <summary>
        /// Flag slot at 96; the first byte decides the value.
        /// </summary>
        public virtual bool NeedInternet
        {
            get { var holder = Holder; unsafe { bool result = *(byte*)((nint)holder.GetValue() + 96) != 0; System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteBool(value, Holder, 96u, 4u); System.GC.KeepAlive(this); }
        }

        /// <summary>
        /// ExtScheduleFlags and the three priority values sit at 100, 104, 108 and 112, one 4-byte
        /// slot each.
        /// </summary>
        public virtual uint ExtScheduleFlags
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 100); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 100u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual uint CpuPriority
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 104); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 104u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual uint FileIoPriority
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 108); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 108u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual uint MemoryPriority
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 112); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 112u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual IExtendedList<byte> userData
        {
            // There is no setter. Its 12 bytes, 140 to 151, are the last in the record and come
            // after cancelFrom_date at 136, although the property is declared before the pause and
            // cancel fields.
            get { var result = _Module.ReadByteList(Holder, 140u, 12u, 28u); System.GC.KeepAlive(this); return result; }
        }

        /// <summary>
        /// The daily-pause group occupies 116 to 131: a flag at 116, then three 4-byte values at
        /// 120, 124 and 128.
        /// </summary>
        public virtual bool dailyPause_enabled
        {
            get { var holder = Holder; unsafe { bool result = *(byte*)((nint)holder.GetValue() + 116) != 0; System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteBool(value, Holder, 116u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual uint dailyPause_enabledSinceDate
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 120); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 120u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual uint dailyPause_beginTime
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 124); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 124u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual uint dailyPause_endTime
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 128); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 128u, 4u); System.GC.KeepAlive(this); }
        }

        /// <summary>
        /// The cancel group is a flag at 132 and a value at 136, ending right before the byte list
        /// at 140.
        /// </summary>
        public virtual bool cancelFrom_enabled
        {
            get { var holder = Holder; unsafe { bool result = *(byte*)((nint)holder.GetValue() + 132) != 0; System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteBool(value, Holder, 132u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual uint cancelFrom_date
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 136); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 136u, 4u); System.GC.KeepAlive(this); }
        }
    }
}
