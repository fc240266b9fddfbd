/*
 * Wraps a native error-parameter record that carries only an optional session state at byte 0. The
 * getter checks for emptiness with NativeModule.IsOptionalEmpty and returns None, or else unwraps
 * the contained state with GetOptionalValue and WrapSessionState and returns Some. There is no
 * setter.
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
    [NativeStructInfo(Id = 3005187091u)]
    public class CredentialsErrorParams2 : EkaStruct, IUnknownStruct
    {
        internal CredentialsErrorParams2(IStructHolder holder) : base(holder, 3005187091u) {}

        internal unsafe CredentialsErrorParams2(IStructHolder owner, void* pointer) : base(owner, pointer, 3005187091u) {}

        protected unsafe CredentialsErrorParams2(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

        protected CredentialsErrorParams2(IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe ucp.CredentialsErrorParams2* v()
        {
            return (ucp.CredentialsErrorParams2*)m_holder.GetValue();
        }

        public unsafe Option<AuthorizationSessionState> SessionState
        {
            get
            {
                Option<AuthorizationSessionState> result;
                // Reads the optional's state in place at the start of the record on every call,
                // with nothing cached.
                if (NativeModule.IsOptionalEmpty((eka.NativeOptionalSessionState*)m_holder.GetValue()))
                {
                    result = Option.None<AuthorizationSessionState>();
                }
                else
                {
                    // GetOptionalValue is reached only when the optional is non-empty.
                    result = Option.Some<AuthorizationSessionState>(NativeModule.WrapSessionState(NativeModule.GetOptionalValue((eka.NativeOptionalSessionState*)m_holder.GetValue())));
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            CredentialsErrorParams2 other = obj as CredentialsErrorParams2;
            if (ReferenceEquals(other, null)) return false;
            // Delegates entirely to the Equals of Option<AuthorizationSessionState>.
            bool result = SessionState.Equals(other.SessionState);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }


}
