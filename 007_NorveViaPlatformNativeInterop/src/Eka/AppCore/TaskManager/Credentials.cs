/*
 * Wraps a native credentials record and reads Login from a native character buffer at the start of
 * the struct through Module1.ReadNativeChars. Each read builds a fresh managed string from the
 * native characters. Equals compares Login and then Password.
 */
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager
{
    /// <summary>
    /// A wrapper class for cpp-kill structure 'app_core::task_manager::Credentials'
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 402365053)]
    #pragma warning disable 108
    public partial class Credentials : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    #pragma warning restore 108
    {
        /// <summary>
        /// The internal constructors pass this type's fixed id; the protected ones forward an id
        /// from a derived wrapper.
        /// </summary>
        internal Credentials(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 402365053)
        {
        }
        
        internal unsafe Credentials(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 402365053)
        {
        }
        
        protected unsafe Credentials(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected Credentials(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe global::app_core.task_manager.Credentials* NativePointer()
        {
            return ((global::app_core.task_manager.Credentials*)(this.GetNativeValue()));
        }
        
        /// <summary>
        /// Access the 'Login' field of the cpp structure
        /// </summary>
        public unsafe string Login
        {
            get
            {
                // The struct's start address is cast to a character buffer, and the characters
                // returned are turned into a new managed string on every get.
                string __retres = new string(global::Module1.ReadNativeChars(((global::NativeLayouts.types.NativeCharBuffer*)(this.GetNativeValue()))));
                // Keeps the wrapper reachable until the characters have been read from native
                // memory.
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
            global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.Credentials __obj = obj as global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.Credentials;
            if (__obj == null)
            {
                return false;
            }

            bool __retres;
            // Login is compared with string ==, which is ordinal and case-sensitive, so "Admin"
            // and "admin" differ. Password is read only when the logins match.
            if (this.Login==__obj.Login && this.Password==__obj.Password)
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
