/*
 * Exposes a native account-state record through the holder's GetValue pointer: a 32-bit
 * registration status at byte 0 and a session-state block at byte 8. Every get and set reads or
 * writes native memory directly, and the wrapper keeps no copy of either field. Each access ends
 * with GC.KeepAlive, so the wrapper stays reachable until the raw pointer is no longer in use.
 */
using System;
using NorveVia;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    /// <summary>
    /// The Id in this attribute must match the id that every constructor below passes to its base.
    /// </summary>
    [NativeStructInfo(Id = 1045624118u)]
    public class AccountStateResponse : EkaStruct, IUnknownStruct
    {
        internal AccountStateResponse(IStructHolder holder) : base(holder, 1045624118u) {}

        internal unsafe AccountStateResponse(IStructHolder owner, void* pointer) : base(owner, pointer, 1045624118u) {}

        protected unsafe AccountStateResponse(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

        protected AccountStateResponse(IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe ucp.AccountStateResponse* v()
        {
            return (ucp.AccountStateResponse*)m_holder.GetValue();
        }

        public unsafe AccountRegistrationStatus AccountRegistrationStatus
        {
            get
            {
                // The field is read as a signed int and reinterpreted as uint before the enum
                // cast, so in the default unchecked context a stored -1 becomes 4294967295.
                uint r = (uint)*((int*)m_holder.GetValue());
                GC.KeepAlive(this);
                return (AccountRegistrationStatus)r;
            }

            set
            {
                *((int*)m_holder.GetValue()) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe AuthorizationSessionState SessionState
        {
            get
            {
                ucp.AccountStateResponse* struct_ptr = (ucp.AccountStateResponse*)m_holder.GetValue();
                // The status takes the first 4 bytes, and the session state starts at byte 8.
                void* fieldPtr = (byte*)struct_ptr + 8;
                AuthorizationSessionState r = new AuthorizationSessionState(m_holder, fieldPtr);
                GC.KeepAlive(this);
                return r;
            }

            set
            {
                void* valuePtr = value.m_holder.GetValue();
                // NativeModule.AssignSessionState copies from the value's own storage into byte 8
                // of this record. A null value throws as soon as value.m_holder is read.
                NativeModule.AssignSessionState((ucp.AuthorizationSessionState*)((byte*)m_holder.GetValue() + 8), (ucp.AuthorizationSessionState*)valuePtr);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            AccountStateResponse other = obj as AccountStateResponse;
            if (ReferenceEquals(other, null)) return false;
            // Compares the status first and reads the session state only if the statuses match.
            bool result = this.AccountRegistrationStatus == other.AccountRegistrationStatus && SessionState.Equals(other.SessionState);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }


}
