// The schedule properties of the parental-control restriction wrappers (TypesSf.cs) that their Equals
// and their callers (the schedule extensions of the parental-control settings) read and set, on the
// pattern of the properties that TypesSf.cs itself holds. The layout of the native records is inferred
// from the callers: each record starts with the field that TypesSf.cs reads at offset zero, then the
// fields follow in the order Equals reads them; 16 bytes a vector. The real offsets are not known.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;

namespace cf.parental_control
{
    public unsafe partial struct TimeOfDayRange
    {
        public uint Restriction;
        public uint FromSeconds;
        public uint ToSeconds;
    }

    public unsafe partial struct PeriodicInterval
    {
        public uint PeriodInSeconds;
        public uint DurationInSeconds;
    }

    public unsafe partial struct DayRestriction
    {
        public NativeLayouts.NativeEnabledValue DayLimitInSeconds;
        public byte TimeOfDayRangesEnabled;
        public fixed byte TimeOfDayRanges[16];
        public byte OutageEnabled;
        public PeriodicInterval Outage;
    }

    public unsafe partial struct ScheduleRestriction
    {
        public DayRestriction MondayRestriction;
        public DayRestriction TuesdayRestriction;
        public DayRestriction WednesdayRestriction;
        public DayRestriction ThursdayRestriction;
        public DayRestriction FridayRestriction;
        public DayRestriction SaturdayRestriction;
        public DayRestriction SundayRestriction;
    }

    public unsafe partial struct Restriction
    {
        public byte IsBlocked;
        public ScheduleRestriction ScheduleRestriction;
        public byte IsLoggingEnabledW;
    }
}

/// <summary>
/// The native copy of a day's restriction (the product's own assignment, vectors included), declared
/// like the other native helpers of this assembly.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe cf.parental_control.DayRestriction* AssignDayRestriction(cf.parental_control.DayRestriction* target, cf.parental_control.DayRestriction* source);
}

namespace NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl
{
    public partial class TimeOfDayRange
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public TimeOfDayRange()
            : this(NativePragueStruct.Create(3408817856U))
        {
        }

        public unsafe RangeRestriction Restriction
        {
            get
            {
                RangeRestriction result = (RangeRestriction)NativePointer()->Restriction;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativePointer()->Restriction = (uint)value;
                GC.KeepAlive(this);
            }
        }

        public unsafe uint FromSeconds
        {
            get
            {
                uint result = NativePointer()->FromSeconds;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativePointer()->FromSeconds = value;
                GC.KeepAlive(this);
            }
        }

        public unsafe uint ToSeconds
        {
            get
            {
                uint result = NativePointer()->ToSeconds;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativePointer()->ToSeconds = value;
                GC.KeepAlive(this);
            }
        }
    }

    public partial class PeriodicInterval
    {
        public unsafe uint DurationInSeconds
        {
            get
            {
                uint result = NativePointer()->DurationInSeconds;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativePointer()->DurationInSeconds = value;
                GC.KeepAlive(this);
            }
        }
    }

    public partial class DayRestriction
    {
        /// <summary>
        /// A copy of this day's native record, ranges included, owned by the returned wrapper.
        /// </summary>
        public DayRestriction Copy()
        {
            return (DayRestriction)DeepCopyEkaStruct();
        }

        public unsafe bool TimeOfDayRangesEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = NativePointer()->TimeOfDayRangesEnabled != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativePointer()->TimeOfDayRangesEnabled = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }

        public unsafe System.Collections.Generic.IList<TimeOfDayRange> TimeOfDayRanges
        {
            get
            {
                System.Collections.Generic.IList<TimeOfDayRange> result = new TimeOfDayRangeList(new StructHolderFieldReference(m_holder, NativePointer()->TimeOfDayRanges));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool OutageEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = NativePointer()->OutageEnabled != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativePointer()->OutageEnabled = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }

        public unsafe PeriodicInterval Outage
        {
            get
            {
                PeriodicInterval result = new PeriodicInterval(m_holder, &NativePointer()->Outage);
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class ScheduleRestriction
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public ScheduleRestriction()
            : this(NativePragueStruct.Create(3552718587U))
        {
        }

        public unsafe DayRestriction TuesdayRestriction
        {
            get
            {
                DayRestriction result = new DayRestriction(m_holder, &NativePointer()->TuesdayRestriction);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                void* nativeValue = value.NativeValue;
                Module1.AssignDayRestriction(&NativePointer()->TuesdayRestriction, (cf.parental_control.DayRestriction*)nativeValue);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
            }
        }

        public unsafe DayRestriction WednesdayRestriction
        {
            get
            {
                DayRestriction result = new DayRestriction(m_holder, &NativePointer()->WednesdayRestriction);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                void* nativeValue = value.NativeValue;
                Module1.AssignDayRestriction(&NativePointer()->WednesdayRestriction, (cf.parental_control.DayRestriction*)nativeValue);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
            }
        }

        public unsafe DayRestriction ThursdayRestriction
        {
            get
            {
                DayRestriction result = new DayRestriction(m_holder, &NativePointer()->ThursdayRestriction);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                void* nativeValue = value.NativeValue;
                Module1.AssignDayRestriction(&NativePointer()->ThursdayRestriction, (cf.parental_control.DayRestriction*)nativeValue);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
            }
        }

        public unsafe DayRestriction FridayRestriction
        {
            get
            {
                DayRestriction result = new DayRestriction(m_holder, &NativePointer()->FridayRestriction);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                void* nativeValue = value.NativeValue;
                Module1.AssignDayRestriction(&NativePointer()->FridayRestriction, (cf.parental_control.DayRestriction*)nativeValue);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
            }
        }

        public unsafe DayRestriction SaturdayRestriction
        {
            get
            {
                DayRestriction result = new DayRestriction(m_holder, &NativePointer()->SaturdayRestriction);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                void* nativeValue = value.NativeValue;
                Module1.AssignDayRestriction(&NativePointer()->SaturdayRestriction, (cf.parental_control.DayRestriction*)nativeValue);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
            }
        }

        public unsafe DayRestriction SundayRestriction
        {
            get
            {
                DayRestriction result = new DayRestriction(m_holder, &NativePointer()->SundayRestriction);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                void* nativeValue = value.NativeValue;
                Module1.AssignDayRestriction(&NativePointer()->SundayRestriction, (cf.parental_control.DayRestriction*)nativeValue);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
            }
        }
    }

    public partial class Restriction
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public Restriction()
            : this(NativePragueStruct.Create(1676296681U))
        {
        }

        public unsafe ScheduleRestriction ScheduleRestriction
        {
            get
            {
                ScheduleRestriction result = new ScheduleRestriction(m_holder, &NativePointer()->ScheduleRestriction);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Copies the seven days of value into this record's schedule.
                ScheduleRestriction target = ScheduleRestriction;
                target.MondayRestriction = value.MondayRestriction;
                target.TuesdayRestriction = value.TuesdayRestriction;
                target.WednesdayRestriction = value.WednesdayRestriction;
                target.ThursdayRestriction = value.ThursdayRestriction;
                target.FridayRestriction = value.FridayRestriction;
                target.SaturdayRestriction = value.SaturdayRestriction;
                target.SundayRestriction = value.SundayRestriction;
                GC.KeepAlive(this);
                GC.KeepAlive(value);
            }
        }

        public unsafe bool IsLoggingEnabledW
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = NativePointer()->IsLoggingEnabledW != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativePointer()->IsLoggingEnabledW = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// The native vector of a day's time ranges.
    /// </summary>
    internal class TimeOfDayRangeList : VectorWrapperBase<TimeOfDayRange>
    {
        public TimeOfDayRangeList(IStructHolder holder)
            : base(holder)
        {
        }

        public override void Add(TimeOfDayRange item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, TimeOfDayRange item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            InsertImpl(index, item);
        }
    }
}
