/*
 * Wraps a native one-time-password parameter record: a 32-bit length at 0, an expiry time at 8, a
 * 32-bit attempts counter at 16, a resend time at 24 and a delivery-target string at 32. The two
 * counters are stored as signed ints and exposed as uint with read and write access. The
 * timestamps and the string are read-only, converted through Module1.ses and Module1.afxy. Each
 * access reads the native bytes again, so a value reflects the record at the moment of the call.
 * Equals compares all five fields.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NativeStructInfo(Id = 697425654u)]
    public class OtpParameters : EkaStruct, IUnknownStruct
    {
        internal OtpParameters(IStructHolder holder) : base(holder, 697425654u)
        {
        }

        internal unsafe OtpParameters(IStructHolder owner, void* pointer) : base(owner, pointer, 697425654u)
        {
        }

        protected unsafe OtpParameters(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected OtpParameters(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ucp.OtpParameters* v()
        {
            return (ucp.OtpParameters*) this.m_holder.GetValue();
        }

        public unsafe uint Length
        {
            get
            {
                // In the default unchecked context the int is reinterpreted as uint rather than
                // range-checked: a stored -1 reads as 4294967295, and the setter casts back to the
                // same bits.
                int raw = *(int*) this.m_holder.GetValue();
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return (uint) raw;
            }
            set
            {
                *(int*) this.m_holder.GetValue() = (int) value;
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
            }
        }

        public unsafe DateTime ExpirationTimestamp
        {
            get
            {
                datetime_t raw;
                ucp.OtpParameters* native = (ucp.OtpParameters*) this.m_holder.GetValue();
                // The datetime_t at offset 8 is copied into a local and converted by ses. Neither
                // timestamp has a setter.
                raw = *(datetime_t*) ((IntPtr) native + 8);
                DateTime result = Module1.ses(raw);
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
        }

        public unsafe uint RemainedInputAttemptsCount
        {
            get
            {
                // Same int-to-uint reinterpretation as Length, at offset 16.
                int raw = *(int*) ((IntPtr) this.m_holder.GetValue() + 16);
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return (uint) raw;
            }
            set
            {
                *(int*) ((IntPtr) this.m_holder.GetValue() + 16) = (int) value;
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
            }
        }

        public unsafe DateTime ResendTimestamp
        {
            get
            {
                datetime_t raw;
                ucp.OtpParameters* native = (ucp.OtpParameters*) this.m_holder.GetValue();
                raw = *(datetime_t*) ((IntPtr) native + 24);
                DateTime result = Module1.ses(raw);
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
        }

        public unsafe String DeliveryTarget
        {
            get
            {
                // afxy's result for the field at offset 32 is passed to the string constructor, so
                // every read yields a new managed string.
                string result = new string(Module1.afxy((eka.types.ev*) ((IntPtr) this.m_holder.GetValue() + 32)));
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

            OtpParameters other = obj as OtpParameters;
            if (other == null)
            {
                return false;
            }

            bool equal;
            DateTime otherExpiration = other.ExpirationTimestamp;
            string otherTarget;
            DateTime otherResend;
            // The other object's expiry is read before the condition. After that, the comparison
            // follows declaration order and stops at the first mismatch. DateTime == compares
            // ticks only.
            if ((this.Length == other.Length) && (this.ExpirationTimestamp == otherExpiration) && (this.RemainedInputAttemptsCount == other.RemainedInputAttemptsCount) && ((otherResend = other.ResendTimestamp) == this.ResendTimestamp) && ((otherTarget = other.DeliveryTarget) == this.DeliveryTarget))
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
