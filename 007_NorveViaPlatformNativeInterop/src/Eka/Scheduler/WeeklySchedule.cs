/*
 * Extends ScheduleBase with weekly timing under struct id 3594676312, reusing the base wrapper's
 * pointer handling. Equals adds WeekDays and TimeOfDay after the full base comparison.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Scheduler
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3594676312u)]
    public partial class WeeklySchedule : global::NorveVia.Platform.NativeInterop.Eka.Scheduler.ScheduleBase, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// This returns the same GetNativeValue address the base class uses, only typed as the
        /// weekly layout.
        /// </summary>
        internal unsafe NativeLayouts.scheduler.WeeklySchedule* AsNativePointer()
        {
            return (NativeLayouts.scheduler.WeeklySchedule*)GetNativeValue();
        }
        
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            // The cast is to WeeklySchedule, so a plain ScheduleBase gives false here, even though
            // ScheduleBase.Equals would accept a WeeklySchedule.
            global::NorveVia.Platform.NativeInterop.Eka.Scheduler.WeeklySchedule nativeobj = (obj as global::NorveVia.Platform.NativeInterop.Eka.Scheduler.WeeklySchedule);
            if ((nativeobj == null))
            {
                return false;
            }
            bool result;
            // base.Equals runs first. WeekDays and then TimeOfDay are compared only when it
            // succeeds.
            if ((base.Equals(nativeobj) 
                        && ((this.WeekDays == nativeobj.WeekDays) 
                        && (this.TimeOfDay == nativeobj.TimeOfDay))))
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
