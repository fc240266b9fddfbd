/*
 * Wraps a native task descriptor and reads Name from a native character buffer at the start of the
 * struct, building a new managed string on each read. Equals compares the name, the type and the
 * session id in that order, and stops at the first mismatch.
 */
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager
{
    /// <summary>
    /// A wrapper class for cpp-kill structure 'app_core::task_manager::TaskDescriptor'
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2755189851)]
    #pragma warning disable 108
    public partial class TaskDescriptor : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    #pragma warning restore 108
    {
        /// <summary>
        /// The internal constructors pass this type's fixed id; the protected ones forward an id
        /// from a derived wrapper.
        /// </summary>
        internal TaskDescriptor(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2755189851)
        {
        }
        
        internal unsafe TaskDescriptor(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2755189851)
        {
        }
        
        protected unsafe TaskDescriptor(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected TaskDescriptor(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe global::app_core.task_manager.TaskDescriptor* NativePointer()
        {
            return ((global::app_core.task_manager.TaskDescriptor*)(this.GetNativeValue()));
        }
        
        /// <summary>
        /// Access the 'Name' field of the cpp structure
        /// </summary>
        public unsafe string Name
        {
            get
            {
                // The struct's start address is cast to a character buffer, and the characters
                // returned by Module1.ReadNativeChars become a new string on every get.
                string __retres = new string(global::Module1.ReadNativeChars(((global::NativeLayouts.types.NativeCharBuffer*)(this.GetNativeValue()))));
                // Keeps the wrapper reachable until the characters have been read.
                global::System.GC.KeepAlive(this);
                return __retres;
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
            global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskDescriptor __obj = obj as global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskDescriptor;
            if (__obj == null)
            {
                return false;
            }

            bool __retres;
            // Name uses string ==, which is ordinal and case-sensitive. Type and SessionId are
            // read only if the names match.
            if (this.Name==__obj.Name && this.Type==__obj.Type && this.SessionId==__obj.SessionId)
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
