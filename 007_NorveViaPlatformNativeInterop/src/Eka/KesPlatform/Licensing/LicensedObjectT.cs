/*
 * Wraps a native licensed_object_t. LicensedObjectId is a read-write view of the struct's first
 * 32-bit field, and two objects are equal when LicensedObjectId and ObjectsCount match. Each
 * access goes through GetNativeValue and ends with GC.KeepAlive, so the wrapper cannot be
 * collected while the pointer is in use.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    [NativeStructInfo(Id = 2042936379)]
    public partial class LicensedObjectT : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Passes the id from the NativeStructInfo attribute to the base; both must stay the same
        /// number.
        /// </summary>
        internal LicensedObjectT(IStructHolder holder)
            : base(holder, 2042936379)
        {
        }

        unsafe internal LicensedObjectT(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2042936379)
        {
        }

        protected unsafe LicensedObjectT(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected unsafe LicensedObjectT(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        unsafe internal kes_platform.licensing.licensed_object_t* AsNativePointer()
        {
            return (kes_platform.licensing.licensed_object_t*)(GetNativeValue());
        }

        public unsafe UInt32 LicensedObjectId {
            get {
                // Reads offset zero as a signed int and reinterprets it, so a stored -2 comes back
                // as 4294967294.
                int l = *(int*)(GetNativeValue());
                GC.KeepAlive(this);
                return (UInt32)(l);
            }
            // The setter writes the value's bits unchanged, so values above int.MaxValue are
            // stored as negative ints and read back intact.
            set {
                *(int*)(GetNativeValue()) = (int)(value);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            LicensedObjectT other = obj as LicensedObjectT;
            if (other == null) {
                return false;
            }
            bool retval;
            // If LicensedObjectId differs, ObjectsCount is never read.
            if (LicensedObjectId == other.LicensedObjectId && ObjectsCount == other.ObjectsCount) {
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
