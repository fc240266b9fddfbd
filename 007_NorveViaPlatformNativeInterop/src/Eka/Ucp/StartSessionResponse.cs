/*
 * Wraps a native start-session response that holds a session state at byte 0 and a list of captcha
 * services at byte 200. The session state can be read as a new wrapper over the record's address
 * or overwritten through NativeModule.AssignSessionState. The list has no setter and is a
 * CaptchaServiceWithSettings2Array view over the holder, rebuilt on every read.
 */
using System;
using System.Linq;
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
    [NativeStructInfo(Id = 3852484878u)]
    public class StartSessionResponse : EkaStruct, IUnknownStruct
    {
        internal StartSessionResponse(IStructHolder holder) : base(holder, 3852484878u) {}

        internal unsafe StartSessionResponse(IStructHolder owner, void* pointer) : base(owner, pointer, 3852484878u) {}

        protected unsafe StartSessionResponse(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

        protected StartSessionResponse(IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe ucp.StartSessionResponse* v()
        {
            return (ucp.StartSessionResponse*)m_holder.GetValue();
        }

        public unsafe AuthorizationSessionState SessionState
        {
            get
            {
                // The record pointer itself serves as the session state's address, because that
                // field comes first.
                ucp.StartSessionResponse* fieldPtr = (ucp.StartSessionResponse*)m_holder.GetValue();
                AuthorizationSessionState r = new AuthorizationSessionState(m_holder, fieldPtr);
                GC.KeepAlive(this);
                return r;
            }

            set
            {
                void* valuePtr = value.m_holder.GetValue();
                // Copies from the value's own storage into byte 0. A null value throws on
                // value.m_holder.
                NativeModule.AssignSessionState((ucp.AuthorizationSessionState*)m_holder.GetValue(), (ucp.AuthorizationSessionState*)valuePtr);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe System.Collections.Generic.IList<CaptchaServiceWithSettings2> AvailableCaptchaServices
        {
            get
            {
                // The list starts at byte 200, which is 8 bytes earlier than in
                // CaptchaErrorParams2, where the session state at byte 0 is optional.
                void* fieldPtr = (byte*)m_holder.GetValue() + 200;
                System.Collections.Generic.IList<CaptchaServiceWithSettings2> r = new CaptchaServiceWithSettings2Array(new StructHolderFieldReference(m_holder, fieldPtr));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return r;
            }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            StartSessionResponse other = obj as StartSessionResponse;
            if (ReferenceEquals(other, null)) return false;
            // The list is read only if the session states match. SequenceEqual compares entries
            // with CaptchaServiceWithSettings2.Equals, so reordered services compare unequal.
            bool result = SessionState.Equals(other.SessionState) && AvailableCaptchaServices.SequenceEqual(other.AvailableCaptchaServices);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }


}
