/*
 * Wraps a native notification-schedule struct whose first four bytes hold RepeatPeriodInHours,
 * exposed as a live read-write property. The partial class also has MaxRepeatCount, which Equals
 * compares alongside the period. NotificationScheduleV2 derives from this type and reuses its
 * equality as the first step of its own.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 227778271u)]
    public partial class NotificationSchedule : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The public-facing constructors fix the id to this type's; the protected ones below let
        /// NotificationScheduleV2 pass its own.
        /// </summary>
        internal NotificationSchedule(IStructHolder holder)
            : base(holder, 227778271u)
        {
        }
        internal unsafe NotificationSchedule(IStructHolder owner, void* pointer)
            : base(owner, pointer, 227778271u)
        {
        }
        protected unsafe NotificationSchedule(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected NotificationSchedule(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        /// <summary>
        /// For NotificationScheduleV2, which declares no constructor of its own (as CustomizableItem's).
        /// </summary>
        protected NotificationSchedule()
        {
        }
        /// <summary>
        /// NotificationScheduleV2 declares a method with this same name that returns the same
        /// address typed as the V2 layout.
        /// </summary>
        internal unsafe ipm.NotificationSchedule* NativeNotificationSchedulePointer()
        {
            return (ipm.NotificationSchedule*)GetNativeValue();
        }
        /// <summary>
        /// Reads and writes offset zero of native memory, so changes made by native code are
        /// visible on the next get.
        /// </summary>
        public unsafe uint RepeatPeriodInHours
        {
            get
            {
                // Reinterprets the stored int as uint. A native value of 24 reads as 24, while -1
                // would read as 4294967295.
                int result = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *((int*)GetNativeValue()) = (int)value;
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Two schedules are equal when RepeatPeriodInHours and MaxRepeatCount both match. Null or
        /// another type returns false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            NotificationSchedule notificationSchedule = obj as NotificationSchedule;
            if (notificationSchedule == null)
            {
                return false;
            }
            bool result;
            // The argument can be a NotificationScheduleV2, since the `as` cast accepts
            // subclasses; only the two members checked here are compared.
            if (RepeatPeriodInHours == notificationSchedule.RepeatPeriodInHours && MaxRepeatCount == notificationSchedule.MaxRepeatCount)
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
