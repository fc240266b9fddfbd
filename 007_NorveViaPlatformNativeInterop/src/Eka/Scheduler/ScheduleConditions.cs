/*
 * Wraps a native schedule-conditions record as an EkaStruct with struct id 3823649479. From maps
 * the record's leading integer straight to a uint, and Equals compares six time-window members in
 * turn. Each access ends with GC.KeepAlive, so the wrapper outlives its raw-pointer use.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Scheduler
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3823649479u)]
    public partial class ScheduleConditions : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors always register this type's id. The protected pair takes the
        /// id from a subclass.
        /// </summary>
        internal ScheduleConditions(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 3823649479u)
        {
        }

        internal unsafe ScheduleConditions(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 3823649479u)
        {
        }

        protected unsafe ScheduleConditions(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ScheduleConditions(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe NativeLayouts.scheduler.ScheduleConditions* AsNativePointer()
        {
            return (NativeLayouts.scheduler.ScheduleConditions*)GetNativeValue();
        }

        public unsafe uint From
        {
            
            get 
            {
                // From occupies the first four bytes of the record as an int and is shown as uint
                // without any range check. In the default unchecked context, a stored -2 reads as
                // 4294967294, and writing that value back stores -2 again.
                uint result = (uint)(*((int*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
            
            set 
            {
                (*((int*)GetNativeValue())) = ((int)value);
                GC.KeepAlive(this);
            }
        }
        
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            global::NorveVia.Platform.NativeInterop.Eka.Scheduler.ScheduleConditions nativeobj = (obj as global::NorveVia.Platform.NativeInterop.Eka.Scheduler.ScheduleConditions);
            if ((nativeobj == null))
            {
                return false;
            }
            bool result;
            // The checks run From, Duration, WeekDays and MonthDays in turn, then ScheduleFrom and
            // ScheduleTo together. Any mismatch ends the comparison early.
            if (((((((this.From == nativeobj.From) 
                        && (this.Duration == nativeobj.Duration)) 
                        && (this.WeekDays == nativeobj.WeekDays)) 
                        && (this.MonthDays == nativeobj.MonthDays)) 
                        && ((this.ScheduleFrom == nativeobj.ScheduleFrom) 
                        && (this.ScheduleTo == nativeobj.ScheduleTo)))))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both objects stay reachable until every comparison read has completed.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }

    }
}
