/*
 * Wraps a native authentication-factor record held by an IStructHolder and exposes three read-only
 * views of it: a string at offset 0, an optional OTP parameter block at offset 32 and an optional
 * TOTP parameter block at offset 104. Each getter asks m_holder.GetValue() for the record address
 * on every call and converts the field through Module1 helpers. It then calls GC.KeepAlive so the
 * wrapper stays reachable until the native read is done. Equals compares the three values field by
 * field, so two wrappers over different native records are equal when their contents match.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NativeStructInfo(Id = 1662044802u)]
    public class AuthFactorDescription : EkaStruct, IUnknownStruct
    {
        internal AuthFactorDescription(IStructHolder holder) : base(holder, 1662044802u)
        {
        }

        internal unsafe AuthFactorDescription(IStructHolder owner, void* pointer) : base(owner, pointer, 1662044802u)
        {
        }

        /// <summary>
        /// The protected pair of constructors let a derived struct type pass its own id instead of
        /// the fixed one the internal constructors use.
        /// </summary>
        protected unsafe AuthFactorDescription(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected AuthFactorDescription(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the same record address the properties read, typed as the native struct, so
        /// other code can hand the record to native helpers.
        /// </summary>
        internal unsafe ucp.AuthFactorDescription* v()
        {
            return (ucp.AuthFactorDescription*) this.m_holder.GetValue();
        }

        public unsafe String AuthFactor
        {
            get
            {
                string result = new string(Module1.afxy((eka.types.ev*) this.m_holder.GetValue()));
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
        }

        public unsafe Option<OtpParameters> OtpParameters
        {
            get
            {
                Option<OtpParameters> result;
                {
                    // The field is tested first. When zuf reports true for the field at offset 32,
                    // the result is None. Otherwise zug's result for that same field is passed to
                    // vkx and wrapped in Some.
                    if (Module1.zuf((eka.bds*) ((IntPtr) this.m_holder.GetValue() + 32)))
                    {
                        result = Option.None<OtpParameters>();
                    }
                    else
                    {
                        result = Option.Some<OtpParameters>(Module1.vkx(Module1.zug((eka.bds*) ((IntPtr) this.m_holder.GetValue() + 32))));
                    }
                }
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
        }

        public unsafe Option<TOtpParameters> TotpParameters
        {
            get
            {
                Option<TOtpParameters> result;
                {
                    // Same None/Some pattern as OtpParameters, on the field at offset 104, using
                    // zuc, zud and vkz.
                    if (Module1.zuc((eka.byk*) ((IntPtr) this.m_holder.GetValue() + 104)))
                    {
                        result = Option.None<TOtpParameters>();
                    }
                    else
                    {
                        result = Option.Some<TOtpParameters>(Module1.vkz(Module1.zud((eka.byk*) ((IntPtr) this.m_holder.GetValue() + 104))));
                    }
                }
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            AuthFactorDescription other = obj as AuthFactorDescription;
            if (other == null)
            {
                return false;
            }

            bool equal;
            string otherFactor = other.AuthFactor;
            Option<OtpParameters> ownOtp;
            Option<TOtpParameters> ownTotp;
            Option<OtpParameters> otherOtp;
            Option<TOtpParameters> otherTotp;
            // The tests run in order and stop at the first mismatch, so the OTP and TOTP getters
            // are called only when the factor strings already match. String == compares content
            // ordinally, and two null strings count as equal.
            if ((this.AuthFactor == otherFactor) && ((ownOtp = this.OtpParameters).Equals(otherOtp = other.OtpParameters)) && ((ownTotp = this.TotpParameters).Equals(otherTotp = other.TotpParameters)))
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
