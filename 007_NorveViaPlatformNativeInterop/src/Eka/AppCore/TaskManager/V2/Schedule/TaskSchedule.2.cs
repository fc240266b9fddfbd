/*
 * Wraps a native task schedule record in a managed proxy whose Flags property reads and writes a
 * 32-bit value directly at the pointer the base class returns, so no copy of the flags is kept on
 * the managed side.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using global::app_core.task_manager.v2;
using global::NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.Schedule
{
    /// <summary>
    /// C# proxy for eka::app_core::task_manager::v2::schedule::TaskSchedule structure
    /// </summary>
    [NativeStructInfo(Id = 0x9BB7FF86u)]
    public class TaskSchedule : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix this schedule's struct id, and the protected ones let a
        /// derived proxy pass its own id.
        /// </summary>
        internal TaskSchedule(IStructHolder holder) : base(holder, 0x9BB7FF86u) {}
        internal unsafe TaskSchedule(IStructHolder owner, void* pointer) : base(owner, pointer, 0x9BB7FF86u) {}
        
        protected unsafe TaskSchedule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected TaskSchedule(IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe global::app_core.task_manager.v2.schedule.TaskSchedule* NativePointer()
        { return ((global::app_core.task_manager.v2.schedule.TaskSchedule*) GetNativeValue()); }

        /// <summary>
        /// Proxy for "flags" refer to native developer documentation
        /// </summary>
        public unsafe uint Flags
        {
            get
            {
                // Reads the first four bytes at the native pointer as an int and reinterprets them
                // as uint, so in the default unchecked context a stored -1 comes back as
                // 4294967295.
                uint flags = (uint) *((int*)GetNativeValue());
                System.GC.KeepAlive(this);
                return flags;
            }

            set
            {
                *((int*) GetNativeValue()) = (int) value;
                // Keeps this proxy reachable until the native write has finished, so it cannot be
                // collected while the raw pointer is in use.
                System.GC.KeepAlive(this);
            }
        }
    }
}
