/*
 * Wraps a native response whose only exposed field is a session state at byte 0. The getter
 * returns a new AuthorizationSessionState over the same holder and address on each call. The
 * setter copies another state's native data in through NativeModule.AssignSessionState.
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
    [NativeStructInfo(Id = 966499929u)]
    public class CheckAuthFactorResponse : EkaStruct, IUnknownStruct
    {
        internal CheckAuthFactorResponse(IStructHolder holder) : base(holder, 966499929u) {}

        internal unsafe CheckAuthFactorResponse(IStructHolder owner, void* pointer) : base(owner, pointer, 966499929u) {}

        protected unsafe CheckAuthFactorResponse(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

        protected CheckAuthFactorResponse(IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe ucp.CheckAuthFactorResponse* v()
        {
            return (ucp.CheckAuthFactorResponse*)m_holder.GetValue();
        }

        public unsafe AuthorizationSessionState SessionState
        {
            get
            {
                ucp.CheckAuthFactorResponse* struct_ptr = (ucp.CheckAuthFactorResponse*)m_holder.GetValue();
                // The session state is the first field, so its address is the record's own
                // address.
                void* fieldPtr = struct_ptr;
                AuthorizationSessionState r = new AuthorizationSessionState(m_holder, fieldPtr);
                GC.KeepAlive(this);
                return r;
            }

            set
            {
                void* valuePtr = value.m_holder.GetValue();
                // The destination is the start of this record and the source is the value's own
                // storage. A null value throws on value.m_holder.
                NativeModule.AssignSessionState((ucp.AuthorizationSessionState*)m_holder.GetValue(), (ucp.AuthorizationSessionState*)valuePtr);
                GC.KeepAlive(this);
                // Keeps the source reachable until the native copy has finished.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            CheckAuthFactorResponse other = obj as CheckAuthFactorResponse;
            if (ReferenceEquals(other, null)) return false;
            // Defers entirely to AuthorizationSessionState.Equals on two newly built wrappers.
            bool result = SessionState.Equals(other.SessionState);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }


}
