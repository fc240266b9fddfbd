/*
 * Wraps a native task error record whose ResultCode is a signed 32-bit value at the start of the
 * native struct. The value is read and written directly, with no conversion. Equals compares the
 * result code and then the debug info.
 */
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.Task
{
    /// <summary>
    /// A wrapper class for cpp-kill structure 'app_core::task_manager::task::ErrorInfo'
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2789594294)]
    #pragma warning disable 108
    public partial class ErrorInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    #pragma warning restore 108
    {
        /// <summary>
        /// The internal constructors pass this type's fixed id; the protected ones forward an id
        /// from a derived wrapper.
        /// </summary>
        internal ErrorInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2789594294)
        {
        }
        
        internal unsafe ErrorInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2789594294)
        {
        }
        
        protected unsafe ErrorInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected ErrorInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe global::app_core.task_manager.task.ErrorInfo* NativePointer()
        {
            return ((global::app_core.task_manager.task.ErrorInfo*)(this.GetNativeValue()));
        }
        
        /// <summary>
        /// Access the 'ResultCode' field of the cpp structure
        /// </summary>
        public unsafe int ResultCode
        {
            get
            {
                // Read straight as int, so negative codes keep their sign; for example, the bits
                // 0xFFFFFFFF read here as -1.
                int __retres = *((int*)(((void*)(this.GetNativeValue()))));
                global::System.GC.KeepAlive(this);
                return __retres;
            }

            // The setter writes the value unchanged into the first four bytes of the native
            // struct.
            set            
            {
                *((int*)(((void*)(this.GetNativeValue())))) = value;
                // Keeps the wrapper reachable until the native write has happened.
                global::System.GC.KeepAlive(this);
            }

        }
        
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Any other type, and null, gives false here.
            global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.Task.ErrorInfo __obj = obj as global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.Task.ErrorInfo;
            if (__obj == null)
            {
                return false;
            }

            bool __retres;
            // DebugInfo is read only when the result codes already match.
            if (this.ResultCode==__obj.ResultCode && this.DebugInfo==__obj.DebugInfo)
            {
                __retres = true;
            }
            else
            {
                __retres = false;
            }

            // Both objects stay reachable until the native reads are finished.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return __retres;
        }
    }
}
#pragma warning restore 1591
