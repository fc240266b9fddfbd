/*
 * Wraps a native component_functionality_t. ComponentId is a read-write view of the struct's first
 * 32-bit field, and two instances compare equal by ComponentId and Level. Every access goes
 * through GetNativeValue and ends with GC.KeepAlive, so the wrapper cannot be collected while the
 * raw pointer is in use.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    [NativeStructInfo(Id = 135303524)]
    public partial class ComponentFunctionalityT : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Passes the id from the NativeStructInfo attribute to the base; both must stay the same
        /// number.
        /// </summary>
        internal ComponentFunctionalityT(IStructHolder holder)
            : base(holder, 135303524)
        {
        }

        unsafe internal ComponentFunctionalityT(IStructHolder owner, void* pointer)
            : base(owner, pointer, 135303524)
        {
        }

        protected unsafe ComponentFunctionalityT(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected unsafe ComponentFunctionalityT(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        unsafe internal kes_platform.licensing.component_functionality_t* AsNativePointer()
        {
            return (kes_platform.licensing.component_functionality_t*)(GetNativeValue());
        }

        public unsafe UInt32 ComponentId {
            get {
                // Reads offset zero as a signed int and reinterprets the bits: with default
                // unchecked casts, a stored -1 comes back as 4294967295.
                int l = *(int*)(GetNativeValue());
                GC.KeepAlive(this);
                return (UInt32)(l);
            }
            // Writes the bits back unchanged, so 4294967295 is stored as the int -1.
            set {
                *(int*)(GetNativeValue()) = (int)(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// U1 marks the bool result as one byte whenever it is marshalled to native code.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            ComponentFunctionalityT other = obj as ComponentFunctionalityT;
            if (other == null) {
                return false;
            }
            bool retval;
            // The as cast also accepts derived types, so a subclass instance with the same
            // ComponentId and Level compares equal.
            if (ComponentId == other.ComponentId && Level == other.Level) {
                retval = true;
            } else {
                retval = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retval;
        }
    }
}
