/*
 * Wraps the native authorization-session state record and exposes its fields at fixed byte
 * offsets. Stage and failure reason are 32-bit enums at 0 and 4, the optional active factor is at
 * 8, a factor-name list at 144, an optional pre-auth mode at 160, the server time at 184 and the
 * captcha flag byte at 192. Getters read straight from the address returned by m_holder.GetValue()
 * on each call, and the writable properties write back to those same bytes through the pointer.
 * Optional fields go through Module1 helper pairs that first test the field and then convert it.
 * Equals compares all seven values in declaration order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NativeStructInfo(Id = 1915083383u)]
    public class AuthorizationSessionState : EkaStruct, IUnknownStruct
    {
        internal AuthorizationSessionState(IStructHolder holder) : base(holder, 1915083383u)
        {
        }

        internal unsafe AuthorizationSessionState(IStructHolder owner, void* pointer) : base(owner, pointer, 1915083383u)
        {
        }

        protected unsafe AuthorizationSessionState(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected AuthorizationSessionState(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ucp.AuthorizationSessionState* v()
        {
            return (ucp.AuthorizationSessionState*) this.m_holder.GetValue();
        }

        public unsafe AuthStage AuthStage
        {
            get
            {
                // The int is cast straight to the enum with no range check, so a native value
                // outside the declared AuthStage members comes back as that raw number rather than
                // failing.
                AuthStage result = (AuthStage) (*(int*) this.m_holder.GetValue());
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
            set
            {
                *(int*) this.m_holder.GetValue() = (int) value;
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
            }
        }

        public unsafe AuthFailedReason AuthFailedReason
        {
            get
            {
                // Offset 4 directly follows the 4-byte stage field, and the value gets the same
                // unchecked enum cast as AuthStage.
                AuthFailedReason result = (AuthFailedReason) (*(int*) ((IntPtr) this.m_holder.GetValue() + 4));
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
            set
            {
                *(int*) ((IntPtr) this.m_holder.GetValue() + 4) = (int) value;
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
            }
        }

        public unsafe Option<AuthFactorDescription> ActiveAuthFactor
        {
            get
            {
                Option<AuthFactorDescription> result;
                {
                    // When zty reports true for the field at offset 8, the result is None.
                    // Otherwise ztz's result for that field is converted by vlb into an
                    // AuthFactorDescription and wrapped in Some.
                    if (Module1.zty((eka.bdt*) ((IntPtr) this.m_holder.GetValue() + 8)))
                    {
                        result = Option.None<AuthFactorDescription>();
                    }
                    else
                    {
                        result = Option.Some<AuthFactorDescription>(Module1.vlb(Module1.ztz((eka.bdt*) ((IntPtr) this.m_holder.GetValue() + 8))));
                    }
                }
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
        }

        public unsafe IList<String> AvailableAuthFactors
        {
            get
            {
                // A new sx is built on each call over a StructHolderFieldReference that pairs the
                // holder with the address of the field at offset 144. This getter itself reads no
                // list elements.
                void* @field = (void*) ((IntPtr) this.m_holder.GetValue() + 144);
                sx list = new sx(new StructHolderFieldReference(this.m_holder, @field));
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return list;
            }
        }

        public unsafe Option<RegistrationPreAuthMode> RegistrationPreAuthMode
        {
            get
            {
                Option<RegistrationPreAuthMode> result;
                {
                    // Same None/Some pattern on the field at offset 160, using ztu, ztv and vld.
                    if (Module1.ztu((eka.bdu*) ((IntPtr) this.m_holder.GetValue() + 160)))
                    {
                        result = Option.None<RegistrationPreAuthMode>();
                    }
                    else
                    {
                        result = Option.Some<RegistrationPreAuthMode>(Module1.vld(Module1.ztv((eka.bdu*) ((IntPtr) this.m_holder.GetValue() + 160))));
                    }
                }
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
        }

        public unsafe DateTime ServerTime
        {
            get
            {
                datetime_t raw;
                ucp.AuthorizationSessionState* native = (ucp.AuthorizationSessionState*) this.m_holder.GetValue();
                // The raw datetime_t at offset 184 is copied into a local before Module1.ses
                // converts it. The property has no setter.
                raw = *(datetime_t*) ((IntPtr) native + 184);
                DateTime result = Module1.ses(raw);
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
        }

        public unsafe bool CaptchaRequired
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                // Any nonzero byte at offset 192 reads as true, while the setter stores exactly 1
                // or 0. So a native byte of 2 reads as true and becomes 1 if written back.
                bool result = *(sbyte*) ((IntPtr) this.m_holder.GetValue() + 192) != 0;
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
                {
                    *(sbyte*) ((IntPtr) this.m_holder.GetValue() + 192) = (sbyte) (value ? 1 : 0);
                    GC.KeepAlive((object) this);
                    GC.KeepAlive((object) this);
                }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            AuthorizationSessionState other = obj as AuthorizationSessionState;
            if (other == null)
            {
                return false;
            }

            bool equal;
            Option<AuthFactorDescription> ownActive;
            Option<AuthFactorDescription> otherActive;
            IList<String> otherFactors;
            Option<RegistrationPreAuthMode> ownPreAuth, otherPreAuth;
            DateTime otherServerTime;
            // The cheap enum compares run first, and && stops at the first mismatch. The factor
            // lists are compared with SequenceEqual, which is order-sensitive: factors a then b do
            // not equal b then a. DateTime == compares ticks only.
            if ((this.AuthStage == other.AuthStage) && (this.AuthFailedReason == other.AuthFailedReason) && ((ownActive = this.ActiveAuthFactor).Equals(otherActive = other.ActiveAuthFactor)) && (this.AvailableAuthFactors.SequenceEqual(otherFactors = other.AvailableAuthFactors)) && ((ownPreAuth = this.RegistrationPreAuthMode).Equals(otherPreAuth = other.RegistrationPreAuthMode)) && ((otherServerTime = other.ServerTime) == this.ServerTime) && (this.CaptchaRequired == other.CaptchaRequired))
            {
                equal = true;
            }
            else
            {
                equal = false;
            }

            GC.KeepAlive((object) this);
            GC.KeepAlive((object) obj);
            return equal;
        }
    }
}
