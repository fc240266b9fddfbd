/*
 * Wraps a native response whose whole exposed content is a session state starting at byte 0.
 * Reading SessionState builds a new AuthorizationSessionState over this holder and the record's
 * address. Assigning one copies its native data in through NativeModule.AssignSessionState.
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
    [NativeStructInfo(Id = 117551773u)]
    public class SecretCodeResponse : EkaStruct, IUnknownStruct
    {
        internal SecretCodeResponse(IStructHolder holder) : base(holder, 117551773u) {}

        internal unsafe SecretCodeResponse(IStructHolder owner, void* pointer) : base(owner, pointer, 117551773u) {}

        protected unsafe SecretCodeResponse(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

        protected SecretCodeResponse(IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe ucp.SecretCodeResponse* v()
        {
            return (ucp.SecretCodeResponse*)m_holder.GetValue();
        }

        public unsafe AuthorizationSessionState SessionState
        {
            get
            {
                ucp.SecretCodeResponse* struct_ptr = (ucp.SecretCodeResponse*)m_holder.GetValue();
                // The state begins at the record's first byte, so no offset is added.
                void* fieldPtr = struct_ptr;
                AuthorizationSessionState r = new AuthorizationSessionState(m_holder, fieldPtr);
                GC.KeepAlive(this);
                return r;
            }

            set
            {
                void* valuePtr = value.m_holder.GetValue();
                // The copy goes from the value into this record. A null value throws before the
                // native call, because value.m_holder is read first.
                NativeModule.AssignSessionState((ucp.AuthorizationSessionState*)m_holder.GetValue(), (ucp.AuthorizationSessionState*)valuePtr);
                GC.KeepAlive(this);
                // The source must stay reachable until AssignSessionState returns.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            SecretCodeResponse other = obj as SecretCodeResponse;
            if (ReferenceEquals(other, null)) return false;
            // Both sides build new wrappers, so the result depends on
            // AuthorizationSessionState.Equals rather than on reference identity.
            bool result = SessionState.Equals(other.SessionState);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }


}
