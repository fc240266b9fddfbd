/*
 * Wraps a native time-based OTP parameter record: a 32-bit length at 0, a 32-bit
 * remaining-attempts counter at 4 and a next-retry time at 8. The two counters are read and
 * written in place as signed ints exposed as uint. The timestamp is read-only and converted by
 * Module1.ses. Equals compares the three fields in order.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NativeStructInfo(Id = 123103394u)]
    public class TOtpParameters : EkaStruct, IUnknownStruct
    {
        internal TOtpParameters(IStructHolder holder) : base(holder, 123103394u)
        {
        }

        internal unsafe TOtpParameters(IStructHolder owner, void* pointer) : base(owner, pointer, 123103394u)
        {
        }

        protected unsafe TOtpParameters(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected TOtpParameters(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ucp.TOtpParameters* v()
        {
            return (ucp.TOtpParameters*) this.m_holder.GetValue();
        }

        public unsafe uint Length
        {
            get
            {
                // The int bits are reinterpreted as uint: in the default unchecked context a
                // stored -1 reads as 4294967295, and writing that value back stores -1.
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

        public unsafe uint RemainedInputAttemptsCount
        {
            get
            {
                // Offset 4 directly follows the 4-byte length, unlike OtpParameters, where the
                // attempts counter sits at 16.
                int raw = *(int*) ((IntPtr) this.m_holder.GetValue() + 4);
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return (uint) raw;
            }
            set
            {
                *(int*) ((IntPtr) this.m_holder.GetValue() + 4) = (int) value;
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
            }
        }

        public unsafe DateTime NextRetryTimestamp
        {
            get
            {
                datetime_t raw;
                ucp.TOtpParameters* native = (ucp.TOtpParameters*) this.m_holder.GetValue();
                // The datetime_t at offset 8 is copied to a local before ses converts it. No
                // setter exists.
                raw = *(datetime_t*) ((IntPtr) native + 8);
                DateTime result = Module1.ses(raw);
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

            TOtpParameters other = obj as TOtpParameters;
            if (other == null)
            {
                return false;
            }

            bool equal;
            DateTime otherNextRetry;
            // && stops at the first mismatch, so NextRetryTimestamp is read only when both
            // counters match. DateTime == ignores Kind and compares ticks.
            if ((this.Length == other.Length) && (this.RemainedInputAttemptsCount == other.RemainedInputAttemptsCount) && ((otherNextRetry = other.NextRetryTimestamp) == this.NextRetryTimestamp))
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
