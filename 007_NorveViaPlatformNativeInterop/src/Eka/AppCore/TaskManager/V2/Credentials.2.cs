using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using global::app_core;
using global::NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    /// <summary>
    /// C# proxy for eka::app_core::task_manager::v2::Credentials structure
    /// </summary>
    [NativeStructInfo(Id = 0x54EC83EEu)]
    public partial class Credentials : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The id passed to the base identifies this native struct type and matches the
        /// NativeStructInfo attribute.
        /// </summary>
        internal Credentials(IStructHolder holder) : base(holder, 0x54EC83EEu) {}
        internal unsafe Credentials(IStructHolder owner, void* pointer) : base(owner, pointer, 0x54EC83EEu) {}
        
        protected unsafe Credentials(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected Credentials(IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe global::app_core.task_manager.v2.Credentials* NativePointer()
        { return ((global::app_core.task_manager.v2.Credentials*) GetNativeValue()); }

        /// <summary>
        /// Proxy for "login" refer to native developer documentation
        /// </summary>
        public unsafe string Login
        {
            get
            {
                // A fresh managed string is copied from the native buffer on every read; nothing
                // is cached.
                string text = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                // Prevents collection of the proxy while its native buffer is still being read.
                System.GC.KeepAlive(this);
                return text;
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// True if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            bool result;
            if (obj == null)
            {
                return false;
            }

            global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.Credentials other = obj as global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.Credentials;
            if (other == null)
            {
                return false;
            }

            // Two credentials are equal only when both the login and the password strings match
            // exactly, using ordinal string equality.
            if (Login == other.Login && Password == other.Password)
            {
                     result = true;
            }
            else
            {
                     result = false;
            }

            // Keeps both proxies reachable until their native fields have been read for the
            // comparison.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;

        }
    }
}
