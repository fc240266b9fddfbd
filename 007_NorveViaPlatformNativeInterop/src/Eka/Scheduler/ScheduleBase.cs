/*
 * Wraps a native schedule record as an EkaStruct with struct id 2726084857. It is the base of
 * WeeklySchedule, which calls this Equals before it compares its own members. Equality covers
 * Flags, ExecutionCount, PostponeTime, Conditions and TimeType, and GC.KeepAlive follows the
 * native work.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Scheduler
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2726084857u)]
    public partial class ScheduleBase : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors use this type's id. The protected constructors take an id, so
        /// a derived schedule type can pass its own.
        /// </summary>
        internal ScheduleBase(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 2726084857u)
        {
        }

        internal unsafe ScheduleBase(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2726084857u)
        {
        }

        protected unsafe ScheduleBase(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ScheduleBase(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe NativeLayouts.scheduler.ScheduleBase* AsNativePointer()
        {
            // The raw pointer returned here carries no KeepAlive, so a caller must keep this
            // wrapper reachable for as long as it uses the pointer.
            return (NativeLayouts.scheduler.ScheduleBase*)GetNativeValue();
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            global::NorveVia.Platform.NativeInterop.Eka.Scheduler.ScheduleBase nativeobj = (obj as global::NorveVia.Platform.NativeInterop.Eka.Scheduler.ScheduleBase);
            if ((nativeobj == null))
            {
                return false;
            }
            bool result;
            // The checks short-circuit: Flags, ExecutionCount, PostponeTime, Conditions.Equals,
            // and then TimeType last. A derived instance passes the as-cast above, so only these
            // base members are compared here.
            if (((((this.Flags == nativeobj.Flags) 
                        && (this.ExecutionCount == nativeobj.ExecutionCount)) 
                        && ((this.PostponeTime == nativeobj.PostponeTime) 
                        && this.Conditions.Equals(nativeobj.Conditions))) 
                        && (this.TimeType == nativeobj.TimeType)))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both wrappers stay reachable until every property read has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }

    }
}
