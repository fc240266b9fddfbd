/*
 * Wraps a native license_id_t and defines its equality. Format must match with ==, while KeyId and
 * TicketId are compared through their own Equals methods.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    [NativeStructInfo(Id = 2469399882)]
    public partial class LicenseIdT : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Passes the id from the NativeStructInfo attribute to the base; both must stay the same
        /// number.
        /// </summary>
        internal LicenseIdT(IStructHolder holder)
            : base(holder, 2469399882)
        {
        }

        unsafe internal LicenseIdT(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2469399882)
        {
        }

        protected unsafe LicenseIdT(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected unsafe LicenseIdT(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Casts the untyped address from GetNativeValue to the native layout for callers inside
        /// this assembly.
        /// </summary>
        unsafe internal kes_platform.licensing.license_id_t* AsNativePointer()
        {
            return (kes_platform.licensing.license_id_t*)(GetNativeValue());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            LicenseIdT other = obj as LicenseIdT;
            if (other == null) {
                return false;
            }
            bool retval;
            // KeyId.Equals and TicketId.Equals are called on this instance's values, so a null
            // there throws NullReferenceException instead of returning false.
            if (Format == other.Format && KeyId.Equals(other.KeyId) && TicketId.Equals(other.TicketId)) {
                retval = true;
            } else {
                retval = false;
            }
            // Keeps both wrappers reachable until their native fields have been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retval;
        }
    }
}
