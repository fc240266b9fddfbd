/*
 * Exposes a native trigger struct holding one unsigned percentage, MinFreePercent, stored in the
 * first four bytes of the native data. The property reads and writes that memory in place rather
 * than caching it. Equals compares instances by that one value, and NotificationScheduleV2 relies
 * on it when it compares its DriveSpaceTrigger members.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 839091451u)]
    public class DriveSpaceTrigger : EkaStruct, IUnknownStruct
    {
        internal DriveSpaceTrigger(IStructHolder holder)
            : base(holder, 839091451u)
        {
        }
        internal unsafe DriveSpaceTrigger(IStructHolder owner, void* pointer)
            : base(owner, pointer, 839091451u)
        {
        }
        protected unsafe DriveSpaceTrigger(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected DriveSpaceTrigger(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        /// <summary>
        /// Types the base's native address as the trigger layout, offering callers direct pointer
        /// access to the same memory the property uses.
        /// </summary>
        internal unsafe ipm.DriveSpaceTrigger* NativeDriveSpaceTriggerPointer()
        {
            return (ipm.DriveSpaceTrigger*)GetNativeValue();
        }
        /// <summary>
        /// Works directly on offset zero of the native struct, so every get reads current memory
        /// and every set writes through with no managed copy.
        /// </summary>
        public unsafe uint MinFreePercent
        {
            get
            {
                // The native int is reinterpreted as uint without losing bits. A stored -1 reads
                // as 4294967295, and in an unchecked context setting 4294967295 writes -1 back.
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
        /// Matches when MinFreePercent is equal; null or another type returns false. Because the
        /// property is read live, the result reflects native memory at the moment of the call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            DriveSpaceTrigger driveSpaceTrigger = obj as DriveSpaceTrigger;
            if (driveSpaceTrigger == null)
            {
                return false;
            }
            bool result;
            if (MinFreePercent == driveSpaceTrigger.MinFreePercent)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both wrappers stay reachable until after the two property reads, so neither is
            // collected while its native memory is being read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
