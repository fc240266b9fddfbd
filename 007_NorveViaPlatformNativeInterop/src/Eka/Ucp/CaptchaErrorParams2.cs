/*
 * Wraps a native error-parameter record that holds an optional session state at byte 0 and a list
 * of captcha services at byte 208. The getter tests the optional with NativeModule.IsOptionalEmpty
 * before fetching its value, so an absent state comes back as None rather than as a wrapper. The
 * list is a new CaptchaServiceWithSettings2Array view on each read.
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
    [NativeStructInfo(Id = 2479024834u)]
    public class CaptchaErrorParams2 : EkaStruct, IUnknownStruct
    {
        internal CaptchaErrorParams2(IStructHolder holder) : base(holder, 2479024834u) {}

        internal unsafe CaptchaErrorParams2(IStructHolder owner, void* pointer) : base(owner, pointer, 2479024834u) {}

        protected unsafe CaptchaErrorParams2(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

        protected CaptchaErrorParams2(IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe ucp.CaptchaErrorParams2* v()
        {
            return (ucp.CaptchaErrorParams2*)m_holder.GetValue();
        }

        public unsafe Option<AuthorizationSessionState> SessionState
        {
            get
            {
                Option<AuthorizationSessionState> result;
                // An empty optional yields None without touching the contained value.
                if (NativeModule.IsOptionalEmpty((eka.NativeOptionalSessionState*)m_holder.GetValue()))
                {
                    result = Option.None<AuthorizationSessionState>();
                }
                else
                {
                    // This branch runs only when the state is present: GetOptionalValue gives the
                    // contained native state, and WrapSessionState turns it into the managed
                    // wrapper.
                    result = Option.Some<AuthorizationSessionState>(NativeModule.WrapSessionState(NativeModule.GetOptionalValue((eka.NativeOptionalSessionState*)m_holder.GetValue())));
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe System.Collections.Generic.IList<CaptchaServiceWithSettings2> AvailableCaptchaServices
        {
            get
            {
                // The list starts at byte 208, after the optional session-state block.
                void* fieldPtr = (byte*)m_holder.GetValue() + 208;
                System.Collections.Generic.IList<CaptchaServiceWithSettings2> r = new CaptchaServiceWithSettings2Array(new StructHolderFieldReference(m_holder, fieldPtr));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return r;
            }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            CaptchaErrorParams2 other = obj as CaptchaErrorParams2;
            if (ReferenceEquals(other, null)) return false;
            // SequenceEqual compares entries through the CaptchaServiceWithSettings2.Equals
            // override, which checks the captcha type and the sitekey.
            bool result = SessionState.Equals(other.SessionState) && AvailableCaptchaServices.SequenceEqual(other.AvailableCaptchaServices);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }


}
