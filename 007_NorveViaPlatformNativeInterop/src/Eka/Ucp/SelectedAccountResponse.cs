/*
 * Exposes a native selected-account response as a single session-state property at byte 0. Getting
 * it wraps the record's own address together with m_holder. Setting it copies the given state's
 * native content into that address through NativeModule.AssignSessionState.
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
    [NativeStructInfo(Id = 777458545u)]
    public class SelectedAccountResponse : EkaStruct, IUnknownStruct
    {
        internal SelectedAccountResponse(IStructHolder holder) : base(holder, 777458545u) {}

        internal unsafe SelectedAccountResponse(IStructHolder owner, void* pointer) : base(owner, pointer, 777458545u) {}

        protected unsafe SelectedAccountResponse(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

        protected SelectedAccountResponse(IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe ucp.SelectedAccountResponse* v()
        {
            return (ucp.SelectedAccountResponse*)m_holder.GetValue();
        }

        public unsafe AuthorizationSessionState SessionState
        {
            get
            {
                ucp.SelectedAccountResponse* struct_ptr = (ucp.SelectedAccountResponse*)m_holder.GetValue();
                // The session state is the first field, so the record pointer is used unchanged.
                void* fieldPtr = struct_ptr;
                AuthorizationSessionState r = new AuthorizationSessionState(m_holder, fieldPtr);
                GC.KeepAlive(this);
                return r;
            }

            set
            {
                void* valuePtr = value.m_holder.GetValue();
                // The source comes from the value's holder. A null value fails on value.m_holder
                // before any native write.
                NativeModule.AssignSessionState((ucp.AuthorizationSessionState*)m_holder.GetValue(), (ucp.AuthorizationSessionState*)valuePtr);
                GC.KeepAlive(this);
                // Keeps the source wrapper reachable during the native copy.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            SelectedAccountResponse other = obj as SelectedAccountResponse;
            if (ReferenceEquals(other, null)) return false;
            // Each side creates a new wrapper, so this relies on AuthorizationSessionState.Equals
            // rather than on reference identity.
            bool result = SessionState.Equals(other.SessionState);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }


}
