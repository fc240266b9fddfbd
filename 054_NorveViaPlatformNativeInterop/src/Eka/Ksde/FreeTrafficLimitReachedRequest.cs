/*
 * Wraps one native ksde struct that reports a reached free-traffic limit, reading and writing its
 * fields directly through the pointer returned by m_holder.GetValue(). Every accessor fetches that
 * pointer afresh, converts the raw native value to a managed one, then calls GC.KeepAlive so the
 * wrapper, and with it the holder, stays reachable until the native access has finished. The
 * remaining time can only be read, while the byte count and the two flags can also be written.
 * Equals compares all four values field by field.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 3238715664u)]
    public class FreeTrafficLimitReachedRequest : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors repeat the id from the NativeStructInfo attribute, so both
        /// places must change together; the protected ones let a derived type pass its own id.
        /// </summary>
        internal FreeTrafficLimitReachedRequest(IStructHolder holder) : base(holder, 3238715664u)
        {
        }

        internal unsafe FreeTrafficLimitReachedRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 3238715664u)
        {
        }

        protected unsafe FreeTrafficLimitReachedRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected FreeTrafficLimitReachedRequest(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the holder's raw pointer cast to the native struct type, for interop code that
        /// needs the fields directly.
        /// </summary>
        internal unsafe ksde.FreeTrafficLimitReachedRequest* v()
        {
            return (ksde.FreeTrafficLimitReachedRequest*)m_holder.GetValue();
        }

        public unsafe UInt64 TrafficLimitBytes
        {
            get
            {
                // Reads the first eight bytes of the native struct as a signed 64-bit value
                // without naming the field, then reinterprets it as unsigned: a stored -1 comes
                // back as 18446744073709551615.
                UInt64 result = (ulong)*(Int64*)m_holder.GetValue();
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }

            // Writes through the same offset; values above Int64.MaxValue become negative in
            // native memory but read back unchanged, since both casts keep the bit pattern.
            set
            {
                *(Int64*)m_holder.GetValue() = (Int64)(value);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe DateTime TrafficLimitRemainTime
        {
            get
            {
                // The native datetime_t is copied out first and then converted by the shared
                // marshal helper; the property has no setter.
                datetime_t v_TrafficLimitRemainTime;
                ksde.FreeTrafficLimitReachedRequest* _this = (ksde.FreeTrafficLimitReachedRequest*)m_holder.GetValue();
                v_TrafficLimitRemainTime = _this->@TrafficLimitRemainTime;
                DateTime result = kl_ksde_nativeinterop.Helpers.Marshal.datetime_t2DateTime(v_TrafficLimitRemainTime);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool IsUcpConnected
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any non-zero native byte reads as true, and the setter below stores exactly 1 or
                // 0, so a native 2 that is read and written back becomes 1.
                bool result = ((ksde.FreeTrafficLimitReachedRequest*)m_holder.GetValue())->@IsUcpConnected!=0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ((ksde.FreeTrafficLimitReachedRequest*)m_holder.GetValue())->@IsUcpConnected = (sbyte)(value?1:0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsBuyRenewLicenseAllowed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = ((ksde.FreeTrafficLimitReachedRequest*)m_holder.GetValue())->@IsBuyRenewLicenseAllowed!=0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ((ksde.FreeTrafficLimitReachedRequest*)m_holder.GetValue())->@IsBuyRenewLicenseAllowed = (sbyte)(value?1:0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            // Returns false for null or for an object that is not this type or a subclass;
            // otherwise the byte count is compared first, and the remaining time and flags of the
            // other object are read only when the counts match, with && stopping at the first
            // difference.
            if (obj == null)
            {
                return false;
            }
            FreeTrafficLimitReachedRequest? instance = obj as FreeTrafficLimitReachedRequest;
            if (instance == null)
            {
                return false;
            }
            bool result = false;
            if (TrafficLimitBytes == instance.TrafficLimitBytes)
            {
                DateTime vTrafficLimitRemainTime = instance.TrafficLimitRemainTime;
                result = TrafficLimitRemainTime == vTrafficLimitRemainTime && IsUcpConnected == instance.IsUcpConnected && IsBuyRenewLicenseAllowed == instance.IsBuyRenewLicenseAllowed;
            }
            // Both wrappers are kept reachable until every native read from them has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

    }
}
