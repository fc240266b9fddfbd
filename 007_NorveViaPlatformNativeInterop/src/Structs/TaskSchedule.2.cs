/*
 * Wraps a 168-byte native schedule record with id 0xe2b80200, whose mapped fields run from offset
 * 16 to 168 and which TaskConfig embeds at its offset 80. Every accessor follows one pattern: load
 * Holder into a local, call the Module1 routine for the field type with the offset, the width and,
 * on reads, a running number from 0 to 34 in declaration order, then call GC.KeepAlive(this).
 * UInt32 fields use vms and vmr, the two UInt16 counters use vlr and vlq, booleans use vmq and
 * vmp, and the byte list uses vmg and has no setter.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Wrapper over native class TaskSchedule
    /// </summary>
    [NativeStructInfo(Id = 0xe2b80200, Size = 168)]
    public class TaskSchedule : PragueStruct
    {
        /// <summary>
        /// It's an internal constructor from IStructHolder
        /// </summary>
        /// <param name="holder">The internal wrapper of pointer</param>
        internal TaskSchedule(IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// It's an internal constructor with an custom id
        /// </summary>
        /// <param name="id"></param>
        protected TaskSchedule(UInt32 id) : base(id)
        {
        }
        /// <summary>
        /// Standard constructor
        /// </summary>
        public TaskSchedule() : base(0xe2b80200)
        {
        }
        /// <summary>
        /// This is the first mapped field, at offset 16 with number 0. Mode and Type sit in
        /// adjacent 4-byte slots at 16 and 20.
        /// </summary>
        public virtual UInt32 Mode {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                // Offset 16 with width 4 names bytes 16 to 19. The trailing 0 is this field's
                // running number and is passed only on reads, never to the vmr setter.
                retVal = Module1.vms(holder, 16UL, 4UL, 0UL);
                // This is placed after the read so that the wrapper stays reachable for the whole
                // native call. If it were moved earlier, the collector could treat the wrapper as
                // dead while Holder is still being used.
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 16UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 Type {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 20UL, 4UL, 1UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 20UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Every has number 2 at offset 24 and is the last UInt32 before the two 16-bit counters.
        /// </summary>
        public virtual UInt32 Every {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 24UL, 4UL, 2UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 24UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// This is a UInt16 of width 2 at offset 28, read by vlr and written by vlq. Together with
        /// HoursCount at 30 it fills the single 4-byte span from 28 to 31, so neither field can
        /// hold a value above 65535.
        /// </summary>
        public virtual UInt16 MinutesCount {
            get
            {
                UInt16 retVal;
                var holder = Holder;
                retVal = Module1.vlr(holder, 28UL, 2UL, 3UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vlq(value,holder, 28UL, 2UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// This field is the second half of the 28 to 31 span; 4-byte UInt32 slots resume with
        /// DaysCount at 32.
        /// </summary>
        public virtual UInt16 HoursCount {
            get
            {
                UInt16 retVal;
                var holder = Holder;
                retVal = Module1.vlr(holder, 30UL, 2UL, 4UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vlq(value,holder, 30UL, 2UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// DaysCount, WeeksCount and MonthsCount step by 4 from offset 32 to 40, with numbers 5, 6
        /// and 7.
        /// </summary>
        public virtual UInt32 DaysCount {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 32UL, 4UL, 5UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 32UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 WeeksCount {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 36UL, 4UL, 6UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 36UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 MonthsCount {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 40UL, 4UL, 7UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 40UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// This starts seven boolean flags, WeekDay0 to WeekDay6, each 4 bytes wide, at offset 44 +
        /// 4k with number 8 + k. For example, WeekDay3 has k = 3, which gives offset 56 and number
        /// 11.
        /// </summary>
        public virtual bool WeekDay0 {
            // The U1 marshaling attribute applies to the accessor signature, while the native slot
            // is passed to vmq and vmp with a width of 4.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 44UL, 4UL, 8UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 44UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual bool WeekDay1 {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 48UL, 4UL, 9UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 48UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual bool WeekDay2 {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 52UL, 4UL, 10UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 52UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual bool WeekDay3 {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 56UL, 4UL, 11UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 56UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual bool WeekDay4 {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 60UL, 4UL, 12UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 60UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual bool WeekDay5 {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 64UL, 4UL, 13UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 64UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// This is the last weekday flag, with k = 6: offset 44 + 24 = 68 and number 14. That
        /// leaves offset 72 free for UseTime.
        /// </summary>
        public virtual bool WeekDay6 {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 68UL, 4UL, 14UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 68UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Time is declared before UseTime but stored after it, at offset 76. Its number, 15,
        /// follows declaration order, so from here to RaiseIfSkipped the numbers and offsets do not
        /// rise together.
        /// </summary>
        public virtual UInt32 Time {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 76UL, 4UL, 15UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 76UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// LastRunTime sits at offset 80 with number 16, between Time at 76 and RaiseIfSkipped at
        /// 84.
        /// </summary>
        public virtual UInt32 LastRunTime {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 80UL, 4UL, 16UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 80UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// UseTime is stored at offset 72, directly after WeekDay6, yet it is numbered 17 because
        /// it is declared after Time and LastRunTime.
        /// </summary>
        public virtual bool UseTime {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 72UL, 4UL, 17UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 72UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Offsets and numbers line up again here: offset 84 with number 18. Each following field
        /// adds 4 to the offset and 1 to the number, up to MemoryPriority at offset 120 with number
        /// 27.
        /// </summary>
        public virtual bool RaiseIfSkipped {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 84UL, 4UL, 18UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 84UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// StartDelta and PrepareStartDelta are separate UInt32 slots at offsets 88 and 92; nothing
        /// in this class links one value to the other.
        /// </summary>
        public virtual UInt32 StartDelta {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 88UL, 4UL, 19UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 88UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 PrepareStartDelta {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 92UL, 4UL, 20UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 92UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 WorkingTimeout {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 96UL, 4UL, 21UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 96UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// StartDelay at offset 100 is separate from StartDelta at 88. The names differ by one
        /// letter, but they map distinct slots with numbers 22 and 19.
        /// </summary>
        public virtual UInt32 StartDelay {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 100UL, 4UL, 22UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 100UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// This boolean sits between two UInt32 slots, at offset 104 with number 23, and uses vmq
        /// and vmp like the weekday flags.
        /// </summary>
        public virtual bool NeedInternet {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 104UL, 4UL, 23UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 104UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// This UInt32 at offset 108 is handled as a whole value; no bit of it is exposed as a
        /// property of its own.
        /// </summary>
        public virtual UInt32 ExtScheduleFlags {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 108UL, 4UL, 24UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 108UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// CpuPriority, FileIoPriority and MemoryPriority are consecutive UInt32 slots at offsets
        /// 116 apart by 4 from 112, that is 112, 116 and 120, with numbers 25 to 27.
        /// </summary>
        public virtual UInt32 CpuPriority {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 112UL, 4UL, 25UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 112UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 FileIoPriority {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 116UL, 4UL, 26UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 116UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 MemoryPriority {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 120UL, 4UL, 27UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 120UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// This byte list occupies bytes 152 to 168, the end of the record. It is declared before
        /// the dailyPause and cancelFrom fields but sits after them, so its number, 28, is lower
        /// than theirs while its offset is higher.
        /// </summary>
        public virtual IExtendedList<byte> userData {
            get
            {
                IExtendedList<byte> retVal;
                var holder = Holder;
                // vmg returns the list for the 16-byte slot; it is the only accessor in this class
                // that uses vmg.
                retVal = Module1.vmg(holder, 152UL, 16UL, 28UL);
                GC.KeepAlive(this);
                return retVal;
            }
        }
        /// <summary>
        /// This opens four dailyPause fields in consecutive 4-byte slots from 124 to 136, with
        /// numbers 29 to 32: this flag, then three UInt32 values.
        /// </summary>
        public virtual bool dailyPause_enabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 124UL, 4UL, 29UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 124UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 dailyPause_enabledSinceDate {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 128UL, 4UL, 30UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 128UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 dailyPause_beginTime {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 132UL, 4UL, 31UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 132UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// dailyPause_endTime sits at offset 136 with number 32. The wrapper stores it
        /// independently of dailyPause_beginTime at 132 and checks no order between the two.
        /// </summary>
        public virtual UInt32 dailyPause_endTime {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 136UL, 4UL, 32UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 136UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// cancelFrom_enabled at 140 and cancelFrom_date at 144 are the last scalar fields. Bytes
        /// 148 to 151, before userData at 152, have no property.
        /// </summary>
        public virtual bool cancelFrom_enabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 140UL, 4UL, 33UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 140UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// cancelFrom_date carries the highest running number in the class, 34, but not the highest
        /// offset, which belongs to userData.
        /// </summary>
        public virtual UInt32 cancelFrom_date {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 144UL, 4UL, 34UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 144UL, 4UL);
                GC.KeepAlive(this);
            }
        }
    }
}
