/*
 * Wraps a native ksde struct about license renewal and expiration, giving read and write access to
 * a day count and two flags stored in native memory. The day count is read and written as the
 * struct's first byte, and the flags as signed bytes where any non-zero value means true. Equals
 * compares all three values in declaration order.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 1773154579u)]
    public class RenewalExpirationLicenseRequest : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the id from the NativeStructInfo attribute; the protected
        /// ones accept an id for derived types.
        /// </summary>
        internal RenewalExpirationLicenseRequest(IStructHolder holder) : base(holder, 1773154579u)
        {
        }

        internal unsafe RenewalExpirationLicenseRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 1773154579u)
        {
        }

        protected unsafe RenewalExpirationLicenseRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected RenewalExpirationLicenseRequest(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ksde.RenewalExpirationLicenseRequest* v()
        {
            return (ksde.RenewalExpirationLicenseRequest*)m_holder.GetValue();
        }

        public unsafe Byte Days
        {
            get
            {
                // Reads the byte at offset zero of the native struct without naming the field, so
                // Days ranges from 0 to 255.
                Byte result = (byte)*(byte*)m_holder.GetValue();
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }

            // The setter writes that same byte, and since a byte cannot exceed 255, no value is
            // clipped or rejected.
            set
            {
                *(byte*)m_holder.GetValue() = (byte)(value);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsTrialOptOut
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A native value of 2 reads as true here and is stored as 1 if written back
                // through the setter.
                bool result = ((ksde.RenewalExpirationLicenseRequest*)m_holder.GetValue())->@IsTrialOptOut!=0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ((ksde.RenewalExpirationLicenseRequest*)m_holder.GetValue())->@IsTrialOptOut = (sbyte)(value?1:0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsCommercialLicense
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = ((ksde.RenewalExpirationLicenseRequest*)m_holder.GetValue())->@IsCommercialLicense!=0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ((ksde.RenewalExpirationLicenseRequest*)m_holder.GetValue())->@IsCommercialLicense = (sbyte)(value?1:0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            RenewalExpirationLicenseRequest? instance = obj as RenewalExpirationLicenseRequest;
            if (instance == null)
            {
                return false;
            }
            bool result;
            // Days is compared first, and && skips the flag reads once a value differs; null and
            // objects that are not this type or a subclass were already rejected above.
            if (Days == instance.Days && IsTrialOptOut == instance.IsTrialOptOut && IsCommercialLicense == instance.IsCommercialLicense)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both wrappers stay reachable until the native reads above complete.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

    }
}
