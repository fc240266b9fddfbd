/*
 * Wraps the native safe_banking.safe_browser StateInfo struct, reading its HelpLink string at
 * offset 4 from holder memory and comparing instances through State and HelpLink.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.NativeCollections;
using Eka.Platform.Helpers.Win32;
using NorveVia.Platform.NativeInterop.Helpers;
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser {
    [NativeStructInfo(Id = 2916092328u)]
    public partial class StateInfo : EkaStruct, IUnknownStruct {
        internal StateInfo( IStructHolder holder)
        : base(holder, 2916092328u) {}

        internal unsafe StateInfo( IStructHolder owner,  void* pointer)
        : base(owner, pointer, 2916092328u) {}

        protected unsafe StateInfo( IStructHolder owner,  void* pointer,  uint id)
        : base(owner, pointer, id) {}

        protected StateInfo( IStructHolder holder,  uint id)
        : base(holder, id) {}

        /// <summary>
        /// Typed pointer into the holder's memory, usable only while this wrapper stays alive.
        /// </summary>
        internal unsafe safe_banking.safe_browser.StateInfo* v() {
            return (safe_banking.safe_browser.StateInfo*)m_holder.GetValue();
        }

        /// <summary>
        /// HelpLink is the string 4 bytes into the struct, decoded by
        /// safe_banking.safe_browser.__Module.StringFromPointer and copied into a new managed
        /// string.
        /// </summary>
        public unsafe string HelpLink {
            get {
                string __ret = new string(safe_banking.safe_browser.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 4)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            StateInfo other = obj as StateInfo;
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            bool __ret;
            // State and HelpLink must both match; null or a non-StateInfo argument returns false
            // before any field is read.
            if (State == other.State &&
                HelpLink == other.HelpLink) {
                __ret = true;
            }
            else {
                __ret = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }
    }
}
#pragma warning restore 1591
