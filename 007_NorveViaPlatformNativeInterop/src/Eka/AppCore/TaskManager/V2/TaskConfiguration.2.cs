/*
 * Exposes a native task configuration record through a managed proxy whose Enabled property reads
 * and writes a single byte at the pointer the base class returns, with no managed copy kept.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using global::app_core;
using global::NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    /// <summary>
    /// C# proxy for eka::app_core::task_manager::v2::TaskConfiguration structure
    /// </summary>
    [NativeStructInfo(Id = 0xFB71F5BEu)]
    public class TaskConfiguration : EkaStruct, IUnknownStruct
    {
        internal TaskConfiguration(IStructHolder holder) : base(holder, 0xFB71F5BEu) {}
        internal unsafe TaskConfiguration(IStructHolder owner, void* pointer) : base(owner, pointer, 0xFB71F5BEu) {}
        
        protected unsafe TaskConfiguration(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected TaskConfiguration(IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe global::app_core.task_manager.v2.TaskConfiguration* NativePointer()
        { return ((global::app_core.task_manager.v2.TaskConfiguration*) GetNativeValue()); }

        /// <summary>
        /// Proxy for "enabled" refer to native developer documentation
        /// </summary>
        public unsafe bool Enabled
        {
            // U1 marshalling exposes the result as a single byte, which matches the one-byte field
            // that the getter reads.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // Any nonzero byte counts as true, so a native value of 2 reads as true, while the
                // setter stores the managed bool into that same byte.
                bool enabled = *((byte*)GetNativeValue()) != 0;
                System.GC.KeepAlive(this);
                return enabled;
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                *((bool*) GetNativeValue()) = value;
                // Keeps this proxy reachable until the write through the raw pointer has finished.
                System.GC.KeepAlive(this);
            }
        }
    }
}
