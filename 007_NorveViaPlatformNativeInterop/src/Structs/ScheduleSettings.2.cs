/*
 * Maps a 232-byte native schedule record onto 41 properties that read and write directly into the
 * Holder storage. The properties cover unsigned values, 4-byte booleans, 8-byte time stamps
 * exposed as DateTime, and one 16-byte string. There are two time-shift groups, one from 56 to 87
 * and one from 140 to 171, each split into unit fields, plus an allowed window bounded by two time
 * stamps. The getters' trailing argument follows declaration order from 0 to 40, but the offsets
 * do not: TimeShift_dwTimeShiftDayOfMonth is declared near the end with index 32, yet it sits at
 * 64.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Size of 232 covers everything up to MemoryPriority's slot at 224 to 227, with 4 bytes
    /// left after it. The Id must match the number that the public constructor passes.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = (unchecked((uint) 3803709696U)), Size = (unchecked((uint) 232U)))]
    public class ScheduleSettings : global::NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        /// <summary>
        /// Attaches the wrapper to storage that already exists, given as a holder. Because this
        /// constructor is internal, only this assembly can create a wrapper this way.
        /// </summary>
        internal ScheduleSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Lets a derived class pass its own type id to the base instead of this class's id.
        /// </summary>
        protected ScheduleSettings(global::System.UInt32 id)
            : base(id)
        {
        }

        /// <summary>
        /// Creates a new record by passing the same id that the attribute above declares. If the id
        /// changes, change both places.
        /// </summary>
        public ScheduleSettings()
            : base((unchecked((uint) 3803709696U)))
        {
        }

        public virtual global::System.UInt32 ScheduleClass
        {
            get
            {
                // Offsets start at 16 because the first 16 bytes belong to the PragueStruct base.
                // AttackFilter and IdsBannedHost, which also derive directly from PragueStruct,
                // start at 16 as well.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 16U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 0U)));
                // KeepAlive keeps this wrapper reachable until the helper call has returned, so it
                // is not collected while the call still uses its Holder. Every accessor in this
                // class ends the same way.
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                // The setters pass only value, holder, offset and width. The sequence number
                // appears only on reads.
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 16U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 ScheduleID
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 20U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 1U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 20U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.DateTime FirstRun
        {
            get
            {
                // Time stamps take 8-byte slots, and FirstRun, LastRun and NextRun sit back to
                // back at 24, 32 and 40. Reading goes through GetDateTime, while writing goes
                // through SetTimeStamp, which takes the DateTime and fills the same slot.
                global::System.DateTime Ø = NativeInteropDetailsIpcHelpers.GetDateTime(this.Holder, (unchecked((global::System.UInt64) 24U)), (unchecked((global::System.UInt64) 8U)), (unchecked((global::System.UInt64) 2U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetTimeStamp(value, this.Holder, (unchecked((global::System.UInt64) 24U)), (unchecked((global::System.UInt64) 8U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.DateTime LastRun
        {
            get
            {
                global::System.DateTime Ø = NativeInteropDetailsIpcHelpers.GetDateTime(this.Holder, (unchecked((global::System.UInt64) 32U)), (unchecked((global::System.UInt64) 8U)), (unchecked((global::System.UInt64) 3U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetTimeStamp(value, this.Holder, (unchecked((global::System.UInt64) 32U)), (unchecked((global::System.UInt64) 8U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.DateTime NextRun
        {
            get
            {
                global::System.DateTime Ø = NativeInteropDetailsIpcHelpers.GetDateTime(this.Holder, (unchecked((global::System.UInt64) 40U)), (unchecked((global::System.UInt64) 8U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetTimeStamp(value, this.Holder, (unchecked((global::System.UInt64) 40U)), (unchecked((global::System.UInt64) 8U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.Boolean Enabled
        {
            // MarshalAs U1 on the return value only governs how the bool crosses a native method
            // boundary if this accessor itself is called through interop. The stored slot stays 4
            // bytes wide, as the width argument shows.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The booleans here use GetBool and SetBool on 4-byte slots: Enabled at 48 and
                // RaiseIfSkipped at 52.
                global::System.Boolean Ø = NativeInteropDetailsIpcHelpers.GetBool(this.Holder, (unchecked((global::System.UInt64) 48U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 5U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            // The same U1 rule applies to the incoming value. SetBool still writes the full 4-byte
            // slot at 48.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropDetailsIpcHelpers.SetBool(value, this.Holder, (unchecked((global::System.UInt64) 48U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.Boolean RaiseIfSkipped
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                global::System.Boolean Ø = NativeInteropDetailsIpcHelpers.GetBool(this.Holder, (unchecked((global::System.UInt64) 52U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 6U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropDetailsIpcHelpers.SetBool(value, this.Holder, (unchecked((global::System.UInt64) 52U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 TimeShift_dwYears
        {
            get
            {
                // The first time-shift group starts here, with years at 56 and months at 60. The
                // day-of-month field declared much later fills 64, and this class does not expose
                // bytes 68 to 71, so days start at 72.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 56U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 7U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 56U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 TimeShift_dwMonths
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 60U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 8U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 60U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 TimeShift_dwDays
        {
            get
            {
                // Days, hours, minutes and seconds run on at 72, 76, 80 and 84, with getter
                // indexes 9 to 12.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 72U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 9U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 72U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 TimeShift_dwHours
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 76U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 10U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 76U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 TimeShift_dwMinutes
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 80U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 11U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 80U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 TimeShift_dwSeconds
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 84U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 12U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 84U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.Boolean RelativeTimeShift
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A bool at 88, directly after the seconds slot at 84 and before the run of
                // weekday flags that starts at 92.
                global::System.Boolean Ø = NativeInteropDetailsIpcHelpers.GetBool(this.Holder, (unchecked((global::System.UInt64) 88U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 13U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropDetailsIpcHelpers.SetBool(value, this.Holder, (unchecked((global::System.UInt64) 88U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.Boolean WeekDays2Skip0
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // WeekDays2Skip0 to WeekDays2Skip6 are seven separate 4-byte bools at 92, 96, 100,
                // 104, 108, 112 and 116, with getter indexes 14 to 20. Each flag is read and
                // written on its own, and this class has no property that sets them together.
                global::System.Boolean Ø = NativeInteropDetailsIpcHelpers.GetBool(this.Holder, (unchecked((global::System.UInt64) 92U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 14U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropDetailsIpcHelpers.SetBool(value, this.Holder, (unchecked((global::System.UInt64) 92U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.Boolean WeekDays2Skip1
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                global::System.Boolean Ø = NativeInteropDetailsIpcHelpers.GetBool(this.Holder, (unchecked((global::System.UInt64) 96U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 15U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropDetailsIpcHelpers.SetBool(value, this.Holder, (unchecked((global::System.UInt64) 96U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.Boolean WeekDays2Skip2
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                global::System.Boolean Ø = NativeInteropDetailsIpcHelpers.GetBool(this.Holder, (unchecked((global::System.UInt64) 100U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 16U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropDetailsIpcHelpers.SetBool(value, this.Holder, (unchecked((global::System.UInt64) 100U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.Boolean WeekDays2Skip3
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                global::System.Boolean Ø = NativeInteropDetailsIpcHelpers.GetBool(this.Holder, (unchecked((global::System.UInt64) 104U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 17U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropDetailsIpcHelpers.SetBool(value, this.Holder, (unchecked((global::System.UInt64) 104U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.Boolean WeekDays2Skip4
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                global::System.Boolean Ø = NativeInteropDetailsIpcHelpers.GetBool(this.Holder, (unchecked((global::System.UInt64) 108U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 18U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropDetailsIpcHelpers.SetBool(value, this.Holder, (unchecked((global::System.UInt64) 108U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.Boolean WeekDays2Skip5
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                global::System.Boolean Ø = NativeInteropDetailsIpcHelpers.GetBool(this.Holder, (unchecked((global::System.UInt64) 112U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 19U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropDetailsIpcHelpers.SetBool(value, this.Holder, (unchecked((global::System.UInt64) 112U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.Boolean WeekDays2Skip6
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                global::System.Boolean Ø = NativeInteropDetailsIpcHelpers.GetBool(this.Holder, (unchecked((global::System.UInt64) 116U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 20U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropDetailsIpcHelpers.SetBool(value, this.Holder, (unchecked((global::System.UInt64) 116U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.Boolean Sunday
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Sunday at 120 is a slot distinct from the seven WeekDays2Skip flags, which end
                // at byte 119.
                global::System.Boolean Ø = NativeInteropDetailsIpcHelpers.GetBool(this.Holder, (unchecked((global::System.UInt64) 120U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 21U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropDetailsIpcHelpers.SetBool(value, this.Holder, (unchecked((global::System.UInt64) 120U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.DateTime AllowWindowStart
        {
            get
            {
                // AllowWindowStart at 124 and AllowWindowEnd at 132 are 8-byte time stamps placed
                // on 4-byte boundaries, since 124 is not a multiple of 8. The offset is handed to
                // the helper exactly as written.
                global::System.DateTime Ø = NativeInteropDetailsIpcHelpers.GetDateTime(this.Holder, (unchecked((global::System.UInt64) 124U)), (unchecked((global::System.UInt64) 8U)), (unchecked((global::System.UInt64) 22U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetTimeStamp(value, this.Holder, (unchecked((global::System.UInt64) 124U)), (unchecked((global::System.UInt64) 8U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.DateTime AllowWindowEnd
        {
            get
            {
                global::System.DateTime Ø = NativeInteropDetailsIpcHelpers.GetDateTime(this.Holder, (unchecked((global::System.UInt64) 132U)), (unchecked((global::System.UInt64) 8U)), (unchecked((global::System.UInt64) 23U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetTimeStamp(value, this.Holder, (unchecked((global::System.UInt64) 132U)), (unchecked((global::System.UInt64) 8U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 AllowWindowTimeShift_dwYears
        {
            get
            {
                // This is the second time-shift group, for the allowed window, running from 140 to
                // 171. Unlike the first group, it has a weeks field.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 140U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 24U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 140U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 AllowWindowTimeShift_dwMonths
        {
            get
            {
                // Months at 144, directly after years at 140.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 144U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 25U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 144U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 AllowWindowTimeShift_dwWeeks
        {
            get
            {
                // Weeks sit at 152, so this class does not expose bytes 148 to 151, which lie
                // between months and weeks. The days, hours, minutes and seconds fields follow at
                // 156, 160, 164 and 168.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 152U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 26U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 152U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 AllowWindowTimeShift_dwDays
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 156U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 27U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 156U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 AllowWindowTimeShift_dwHours
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 160U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 28U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 160U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 AllowWindowTimeShift_dwMinutes
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 164U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 29U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 164U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 AllowWindowTimeShift_dwSeconds
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 168U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 30U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 168U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 Type
        {
            get
            {
                // Type at 172 with index 31, the first field after the window's time-shift group.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 172U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 31U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 172U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 TimeShift_dwTimeShiftDayOfMonth
        {
            get
            {
                // Declared here with getter index 32, but its slot is 64, inside the first
                // time-shift group between TimeShift_dwMonths at 60 and TimeShift_dwDays at 72.
                // The index follows declaration order, not position in memory.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 64U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 32U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 64U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 TimeStartDelta
        {
            get
            {
                // TimeStartDelta at 176 and StartDelay at 180 continue the layout after Type at
                // 172.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 176U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 33U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 176U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 StartDelay
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 180U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 34U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 180U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.Boolean NeedInternet
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // NeedInternet's 4-byte slot is 184 to 187. Bytes 188 to 191 stay unused, and
                // ScheduleName starts at 192.
                global::System.Boolean Ø = NativeInteropDetailsIpcHelpers.GetBool(this.Holder, (unchecked((global::System.UInt64) 184U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 35U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropDetailsIpcHelpers.SetBool(value, this.Holder, (unchecked((global::System.UInt64) 184U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.String ScheduleName
        {
            get
            {
                // A 16-byte string slot from 192 to 207, read and written with GetString and
                // SetString like the other 16-byte text fields in these files.
                global::System.String Ø = NativeInteropDetailsIpcHelpers.GetString(this.Holder, (unchecked((global::System.UInt64) 192U)), (unchecked((global::System.UInt64) 16U)), (unchecked((global::System.UInt64) 36U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetString(value, this.Holder, (unchecked((global::System.UInt64) 192U)), (unchecked((global::System.UInt64) 16U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 ExtScheduleFlags
        {
            get
            {
                // Flags at 208. Bytes 212 to 215 are not mapped, and the three priority values
                // follow at 216, 220 and 224.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 208U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 37U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 208U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 CpuPriority
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 216U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 38U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 216U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 FileIoPriority
        {
            get
            {
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 220U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 39U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 220U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

        public virtual global::System.UInt32 MemoryPriority
        {
            get
            {
                // MemoryPriority at 224 to 227 is the last slot, and its getter index of 40 is the
                // highest in this class.
                global::System.UInt32 Ø = NativeInteropDetailsIpcHelpers.GetUint32(this.Holder, (unchecked((global::System.UInt64) 224U)), (unchecked((global::System.UInt64) 4U)), (unchecked((global::System.UInt64) 40U)));
                global::System.GC.KeepAlive(this);
                return Ø;
            }
            set
            {
                NativeInteropDetailsIpcHelpers.SetInt32(value, this.Holder, (unchecked((global::System.UInt64) 224U)), (unchecked((global::System.UInt64) 4U)));
                global::System.GC.KeepAlive(this);
            }
        }

    }
}
