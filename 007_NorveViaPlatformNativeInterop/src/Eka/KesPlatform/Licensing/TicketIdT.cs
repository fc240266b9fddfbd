/*
 * Wraps a native ticket_id_t. Id converts the GUID stored at the struct's start into a managed
 * Guid through Module1.ToGuid. Equals matches two tickets on Id, LicenseId and SequenceId.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    [NativeStructInfo(Id = 2384623184)]
    public partial class TicketIdT : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Passes the id from the NativeStructInfo attribute to the base; both must stay the same
        /// number.
        /// </summary>
        internal TicketIdT(IStructHolder holder)
            : base(holder, 2384623184)
        {
        }

        unsafe internal TicketIdT(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2384623184)
        {
        }

        protected unsafe TicketIdT(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected unsafe TicketIdT(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        unsafe internal kes_platform.licensing.ticket_id_t* AsNativePointer()
        {
            return (kes_platform.licensing.ticket_id_t*)(GetNativeValue());
        }

        public unsafe Guid Id {
            get {
                // The pointer is cast to NativeLayouts.guid_t*, so the GUID sits at offset zero.
                // The returned Guid is a value type, so later changes to native memory do not
                // alter a result already returned.
                Guid l = Module1.ToGuid((NativeLayouts.guid_t*)(GetNativeValue()));
                GC.KeepAlive(this);
                return (Guid)(l);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            TicketIdT other = obj as TicketIdT;
            if (other == null) {
                return false;
            }
            bool retval;
            // Guid == compares all 16 bytes by value, so two separately read copies of the same
            // GUID match.
            if (Id == other.Id && LicenseId == other.LicenseId && SequenceId == other.SequenceId) {
                retval = true;
            } else {
                retval = false;
            }
            // Keeps both wrappers reachable until every property above has been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retval;
        }
    }
}
