/*
 * Wraps a native task-settings record that exposes only Level, a 32-bit value at the start of the
 * native struct read and written through int casts. No Equals override is defined here.
 */
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager
{
    /// <summary>
    /// A wrapper class for cpp-kill structure 'app_core::task_manager::TaskSettings'
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3195787056)]
    #pragma warning disable 108
    public class TaskSettings : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    #pragma warning restore 108
    {
        /// <summary>
        /// The internal constructors pass this type's fixed id; the protected ones forward an id
        /// from a derived wrapper.
        /// </summary>
        internal TaskSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3195787056)
        {
        }
        
        internal unsafe TaskSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3195787056)
        {
        }
        
        protected unsafe TaskSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected TaskSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe global::app_core.task_manager.TaskSettings* NativePointer()
        {
            return ((global::app_core.task_manager.TaskSettings*)(this.GetNativeValue()));
        }
        
        /// <summary>
        /// Access the 'Level' field of the cpp structure
        /// </summary>
        public unsafe uint Level
        {
            get
            {
                // Read as int and cast to uint. In the default unchecked context a stored -2 reads
                // as 4294967294, and the setter casts back so the bits round-trip.
                int __retres = *((int*)(((void*)(this.GetNativeValue()))));
                global::System.GC.KeepAlive(this);
                return ((uint)(__retres));
            }

            set            
            {
                *((int*)(((void*)(this.GetNativeValue())))) = ((int)(value));
                // Keeps the wrapper reachable until the native write has happened.
                global::System.GC.KeepAlive(this);
            }

        }
    }
}
#pragma warning restore 1591
