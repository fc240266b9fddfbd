/*
 * Wraps the parental-control restriction structs: a time-of-day range, a periodic interval, a
 * per-day restriction, a seven-day schedule, an overall restriction and an application category
 * id. Wrappers nest. ScheduleRestriction hands out DayRestriction objects built on its own holder
 * and address, and DayRestriction hands out an EnabledValue the same way, so each child is tied to
 * its parent's holder. The outer types' Equals calls Equals on nested values, such as each day of
 * a schedule, so a comparison descends through the nesting. Every native access is followed by
 * GC.KeepAlive, so the wrapper stays reachable until the access ends.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl;
using cf.parental_control;

namespace NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl
{
    [NativeStructInfo(Id = 3408817856U)]
    public partial class TimeOfDayRange : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Binds to a struct owned by holder, tagged with this class's fixed struct id.
        /// </summary>
        internal TimeOfDayRange(IStructHolder holder)
            : base(holder, 3408817856U)
        {
        }

        /// <summary>
        /// Binds to the struct at pointer, with owner as the holder kept alongside it.
        /// </summary>
        internal unsafe TimeOfDayRange(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3408817856U)
        {
        }

        protected unsafe TimeOfDayRange(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected TimeOfDayRange(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe cf.parental_control.TimeOfDayRange* NativePointer()
        {
            return (cf.parental_control.TimeOfDayRange*)GetNativeValue();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            TimeOfDayRange timeOfDayRange = obj as TimeOfDayRange;
            if (timeOfDayRange == null)
            {
                return false;
            }
            bool result;
            // Equal only when Restriction, FromSeconds and ToSeconds all match under ==, checked
            // in that order.
            if (Restriction == timeOfDayRange.Restriction && FromSeconds == timeOfDayRange.FromSeconds &&
                ToSeconds == timeOfDayRange.ToSeconds)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 1090103150U)]
    public partial class PeriodicInterval : EkaStruct, IUnknownStruct
    {
        internal PeriodicInterval(IStructHolder holder)
            : base(holder, 1090103150U)
        {
        }

        internal unsafe PeriodicInterval(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1090103150U)
        {
        }

        protected unsafe PeriodicInterval(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PeriodicInterval(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe cf.parental_control.PeriodicInterval* NativePointer()
        {
            return (cf.parental_control.PeriodicInterval*)GetNativeValue();
        }

        public unsafe uint PeriodInSeconds
        {
            get
            {
                // Stored natively as a signed 32-bit int and reinterpreted as unsigned: a stored
                // -1 reads as 4294967295.
                int result = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (uint)result;
            }

            // In an unchecked context, setting 4294967295 stores -1, so all 32 bits survive a set
            // followed by a get.
            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive(this);
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            PeriodicInterval periodicInterval = obj as PeriodicInterval;
            if (periodicInterval == null)
            {
                return false;
            }
            bool result;
            // Equal only when both the period and the duration match; the duration is read only if
            // the periods agree.
            if (PeriodInSeconds == periodicInterval.PeriodInSeconds &&
                DurationInSeconds == periodicInterval.DurationInSeconds)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 907491793U)]
    public partial class DayRestriction : EkaStruct, IUnknownStruct
    {
        internal DayRestriction(IStructHolder holder)
            : base(holder, 907491793U)
        {
        }
        internal unsafe DayRestriction(IStructHolder owner, void* pointer)
            : base(owner, pointer, 907491793U)
        {
        }

        protected unsafe DayRestriction(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected DayRestriction(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe cf.parental_control.DayRestriction* NativePointer()
        {
            return (cf.parental_control.DayRestriction*)GetNativeValue();
        }

        public unsafe EnabledValue DayLimitInSeconds
        {
            get
            {
                // Returns an EnabledValue on the same holder that treats this struct's start
                // address as a NativeEnabledValue; there is no setter here.
                cf.parental_control.DayRestriction* ptr = (cf.parental_control.DayRestriction*)GetNativeValue();
                EnabledValue result = new EnabledValue(m_holder, (NativeLayouts.NativeEnabledValue*)ptr);
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            DayRestriction dayRestriction = obj as DayRestriction;
            if (dayRestriction == null)
            {
                return false;
            }
            bool result;
            // TimeOfDayRanges are compared in order with SequenceEqual, so the same ranges listed
            // differently make two days unequal. DayLimitInSeconds and Outage are compared through
            // Equals on this side's value, which throws if that value is null.
            if (DayLimitInSeconds.Equals(dayRestriction.DayLimitInSeconds) &&
                TimeOfDayRangesEnabled == dayRestriction.TimeOfDayRangesEnabled &&
                TimeOfDayRanges.SequenceEqual(dayRestriction.TimeOfDayRanges) &&
                OutageEnabled == dayRestriction.OutageEnabled && Outage.Equals(dayRestriction.Outage))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 3552718587U)]
    public partial class ScheduleRestriction : EkaStruct, IUnknownStruct
    {
        internal ScheduleRestriction(IStructHolder holder)
            : base(holder, 3552718587U)
        {
        }

        internal unsafe ScheduleRestriction(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3552718587U)
        {
        }

        protected unsafe ScheduleRestriction(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ScheduleRestriction(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe cf.parental_control.ScheduleRestriction* NativePointer()
        {
            return (cf.parental_control.ScheduleRestriction*)GetNativeValue();
        }

        public unsafe DayRestriction MondayRestriction
        {
            get
            {
                // Builds a new DayRestriction over the same holder, starting at this struct's
                // address, so each get yields a separate wrapper over the stored Monday data.
                cf.parental_control.ScheduleRestriction* ptr = (cf.parental_control.ScheduleRestriction*)GetNativeValue();
                DayRestriction result = new DayRestriction(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                // Reading value.NativeValue throws NullReferenceException when value is null,
                // before any native memory is touched.
                void* nativeValue = value.NativeValue;
                // Passes this struct's Monday storage as the destination and the given day's
                // native data as the source to Module1.AssignDayRestriction; value is then kept
                // alive so its memory stays reachable through that call.
                Module1.AssignDayRestriction((cf.parental_control.DayRestriction*)GetNativeValue(), (cf.parental_control.DayRestriction*)nativeValue);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ScheduleRestriction scheduleRestriction = obj as ScheduleRestriction;
            if (scheduleRestriction == null)
            {
                return false;
            }
            bool result;
            // Compares the seven day restrictions from Monday through Sunday in order, stopping at
            // the first day that differs.
            if (MondayRestriction.Equals(scheduleRestriction.MondayRestriction) && TuesdayRestriction.Equals(scheduleRestriction.TuesdayRestriction) && WednesdayRestriction.Equals(scheduleRestriction.WednesdayRestriction) && ThursdayRestriction.Equals(scheduleRestriction.ThursdayRestriction) && FridayRestriction.Equals(scheduleRestriction.FridayRestriction) && SaturdayRestriction.Equals(scheduleRestriction.SaturdayRestriction) && SundayRestriction.Equals(scheduleRestriction.SundayRestriction))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    [NativeStructInfo(Id = 1676296681U)]
    public partial class Restriction : EkaStruct, IUnknownStruct
    {
        internal Restriction(IStructHolder holder)
            : base(holder, 1676296681U)
        {
        }

        internal unsafe Restriction(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1676296681U)
        {
        }

        protected unsafe Restriction(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected Restriction(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe cf.parental_control.Restriction* NativePointer()
        {
            return (cf.parental_control.Restriction*)GetNativeValue();
        }

        public unsafe bool IsBlocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true, so a native value of 2 is reported as blocked;
                // the setter writes a one-byte bool into the same location.
                bool result = *(byte*)GetNativeValue() != 0;
                GC.KeepAlive(this);
                return result;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)GetNativeValue() = value;
                GC.KeepAlive(this);
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            Restriction restriction = obj as Restriction;
            if (restriction == null)
            {
                return false;
            }
            bool result;
            // The schedule is compared only when the blocked flags match, and IsLoggingEnabledW
            // only when both earlier checks pass.
            if (IsBlocked == restriction.IsBlocked && ScheduleRestriction.Equals(restriction.ScheduleRestriction) &&
                IsLoggingEnabledW == restriction.IsLoggingEnabledW)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
    /// <summary>
    /// Wraps a struct whose only shown field is a GUID category id; equality depends on that id
    /// alone.
    /// </summary>
    [NativeStructInfo(Id = 4142211248U)]
    public class ApplicationCategoryId : EkaStruct, IUnknownStruct
    {
        internal ApplicationCategoryId(IStructHolder holder)
            : base(holder, 4142211248U)
        {
        }

        internal unsafe ApplicationCategoryId(IStructHolder owner, void* pointer)
            : base(owner, pointer, 4142211248U)
        {
        }

        protected unsafe ApplicationCategoryId(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ApplicationCategoryId(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe cf.parental_control.ApplicationCategoryId* NativePointer()
        {
            return (cf.parental_control.ApplicationCategoryId*)GetNativeValue();
        }

        public unsafe System.Guid CategoryId
        {
            get
            {
                // Converts the native guid_t at the start of the struct into a System.Guid value,
                // so the result is a copy that later native changes do not affect.
                System.Guid result = Module1.ToManagedGuid((NativeLayouts.guid_t*)GetNativeValue());
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ApplicationCategoryId applicationCategoryId = obj as ApplicationCategoryId;
            if (applicationCategoryId == null)
            {
                return false;
            }
            bool result;
            // Guid equality compares the full 128-bit value, so two wrappers over different memory
            // are equal whenever their ids match.
            if (CategoryId == applicationCategoryId.CategoryId)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
