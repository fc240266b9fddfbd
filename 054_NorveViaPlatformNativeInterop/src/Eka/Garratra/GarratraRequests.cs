/*
 * Declares managed wrappers for license requests, a forced provider-switch request and a provider
 * revocation record, each mapping properties onto native memory held by an IStructHolder. The
 * flag-style requests pack their fields into single bytes at offsets 0 to 3. The field-less
 * requests carry only their type. The forced-switch request exposes its payload as a nested
 * VpnProviderForcedSwitchInfo that shares the same holder. Every accessor reads the base address
 * from m_holder.GetValue() on each use and calls GC.KeepAlive after the native access. Equals on
 * the flag and field-less requests compares types and read-back values.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Eka.NativeStructs;

// The licence and provider-switch requests stand in Eka.Ksde, the namespace of the Ksde spelling that the
// construct factory and 055's alerts name (one thing under two spellings).
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    /// <summary>
    /// Grace-period renewal request. A day count in the byte at offset 0 is followed by three
    /// one-byte flags at 1, 2 and 3, so its fields fill the first four bytes.
    /// </summary>
    [NativeStructInfo(Id = 1096740489U)]
    public class RenewalExpiredGraceLicenseRequest : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Passes the same id as the attribute. The (owner, pointer) overload wraps memory at
        /// pointer under an existing owner, and the protected pair lets a subclass supply its own
        /// id.
        /// </summary>
        internal RenewalExpiredGraceLicenseRequest(IStructHolder holder) : base(holder, 1096740489U)
        {
        }

        internal unsafe RenewalExpiredGraceLicenseRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 1096740489U)
        {
        }

        protected unsafe RenewalExpiredGraceLicenseRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected RenewalExpiredGraceLicenseRequest(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Exposes the holder's address typed as the native request, without copying.
        /// </summary>
        internal unsafe garratra.RenewalExpiredGraceLicenseRequest* v()
        {
            return (garratra.RenewalExpiredGraceLicenseRequest*)this.m_holder.GetValue();
        }

        public unsafe byte DaysTillGraceEnd
        {
            get
            {
                // The raw byte is returned unchanged, so values run from 0 to 255 with no
                // conversion. For example, a stored 7 reads as 7, and setting 255 stores 255.
                byte result = *(byte*)this.m_holder.GetValue();
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(byte*)this.m_holder.GetValue() = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsXSP
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Nonzero reads as true. The setter stores one byte, which matches the U1
                // marshalling, and leaves the flags at 2 and 3 untouched.
                bool result = *(byte*)((long)this.m_holder.GetValue() + 1L) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((long)this.m_holder.GetValue() + 1L) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsSubscriptionLicense
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = *(byte*)((long)this.m_holder.GetValue() + 2L) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((long)this.m_holder.GetValue() + 2L) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsTrialOptOut
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = *(byte*)((long)this.m_holder.GetValue() + 3L) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((long)this.m_holder.GetValue() + 3L) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            RenewalExpiredGraceLicenseRequest renewalExpiredGraceLicenseRequest = obj as RenewalExpiredGraceLicenseRequest;
            if (renewalExpiredGraceLicenseRequest == null)
            {
                return false;
            }
            // Equal only when the day count and all three flags match. The && chain stops reading
            // at the first difference.
            bool result = this.DaysTillGraceEnd == renewalExpiredGraceLicenseRequest.DaysTillGraceEnd && this.IsXSP == renewalExpiredGraceLicenseRequest.IsXSP && this.IsSubscriptionLicense == renewalExpiredGraceLicenseRequest.IsSubscriptionLicense && this.IsTrialOptOut == renewalExpiredGraceLicenseRequest.IsTrialOptOut;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
    /// <summary>
    /// In this request offset 0 holds the IsXSP flag rather than a day count. The two renewal types
    /// share some property names but not their layout: here bytes 0 to 3 hold IsXSP,
    /// IsCommercialLicense, IsBoundToProvider and IsTrialOptOut.
    /// </summary>
    [NativeStructInfo(Id = 548028086U)]
    public class RenewalExpiredLicenseRequest : EkaStruct, IUnknownStruct
    {
        internal RenewalExpiredLicenseRequest(IStructHolder holder) : base(holder, 548028086U)
        {
        }

        internal unsafe RenewalExpiredLicenseRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 548028086U)
        {
        }

        protected unsafe RenewalExpiredLicenseRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected RenewalExpiredLicenseRequest(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe garratra.RenewalExpiredLicenseRequest* v()
        {
            return (garratra.RenewalExpiredLicenseRequest*)this.m_holder.GetValue();
        }

        public unsafe bool IsXSP
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reads the base address with no offset because IsXSP is the first byte in this
                // layout.
                bool result = *(byte*)this.m_holder.GetValue() != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)this.m_holder.GetValue() = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsCommercialLicense
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = *(byte*)((long)this.m_holder.GetValue() + 1L) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((long)this.m_holder.GetValue() + 1L) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsBoundToProvider
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // IsBoundToProvider occupies the byte at 2, between the commercial flag and the
                // trial opt-out flag.
                bool result = *(byte*)((long)this.m_holder.GetValue() + 2L) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((long)this.m_holder.GetValue() + 2L) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsTrialOptOut
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = *(byte*)((long)this.m_holder.GetValue() + 3L) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((long)this.m_holder.GetValue() + 3L) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            RenewalExpiredLicenseRequest renewalExpiredLicenseRequest = obj as RenewalExpiredLicenseRequest;
            if (renewalExpiredLicenseRequest == null)
            {
                return false;
            }
            // Equal only when the four flags match pairwise. A RenewalExpiredGraceLicenseRequest
            // never equals this type, because the as cast gives null for it.
            bool result = this.IsXSP == renewalExpiredLicenseRequest.IsXSP && this.IsCommercialLicense == renewalExpiredLicenseRequest.IsCommercialLicense && this.IsBoundToProvider == renewalExpiredLicenseRequest.IsBoundToProvider && this.IsTrialOptOut == renewalExpiredLicenseRequest.IsTrialOptOut;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }


    /// <summary>
    /// Exposes no fields, so the wrapper's identity comes from its type alone.
    /// </summary>
    [NativeStructInfo(Id = 3457433219U)]
    public class SubscriptionPausedRequest : EkaStruct, IUnknownStruct
    {
        internal SubscriptionPausedRequest(IStructHolder holder) : base(holder, 3457433219U)
        {
        }

        internal unsafe SubscriptionPausedRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 3457433219U)
        {
        }

        protected unsafe SubscriptionPausedRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected SubscriptionPausedRequest(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe garratra.SubscriptionPausedRequest* v()
        {
            return (garratra.SubscriptionPausedRequest*)this.m_holder.GetValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Any instance of this type or of a subclass compares equal, since there are no fields
            // that could differ. A non-null object of another type gives false.
            bool result = obj is SubscriptionPausedRequest;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }


    /// <summary>
    /// Field-less like SubscriptionPausedRequest, so Equals reduces to a type test.
    /// </summary>
    [NativeStructInfo(Id = 2559191479U)]
    public class DeviceDetachedFromLicenseRequest : EkaStruct, IUnknownStruct
    {
        internal DeviceDetachedFromLicenseRequest(IStructHolder holder) : base(holder, 2559191479U)
        {
        }

        internal unsafe DeviceDetachedFromLicenseRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 2559191479U)
        {
        }

        protected unsafe DeviceDetachedFromLicenseRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected DeviceDetachedFromLicenseRequest(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe garratra.DeviceDetachedFromLicenseRequest* v()
        {
            return (garratra.DeviceDetachedFromLicenseRequest*)this.m_holder.GetValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Type test only: any two detach requests compare equal.
            bool result = obj is DeviceDetachedFromLicenseRequest;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }


    /// <summary>
    /// Another field-less request; equality depends on type alone.
    /// </summary>
    [NativeStructInfo(Id = 2752598758U)]
    public class BlockedLicenseRequest : EkaStruct, IUnknownStruct
    {
        internal BlockedLicenseRequest(IStructHolder holder) : base(holder, 2752598758U)
        {
        }

        internal unsafe BlockedLicenseRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 2752598758U)
        {
        }

        protected unsafe BlockedLicenseRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected BlockedLicenseRequest(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe garratra.BlockedLicenseRequest* v()
        {
            return (garratra.BlockedLicenseRequest*)this.m_holder.GetValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            bool result = obj is BlockedLicenseRequest;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }


    /// <summary>
    /// Field-less request; any two instances compare equal, and any other type or null gives false.
    /// </summary>
    [NativeStructInfo(Id = 970420648U)]
    public class DeviceLimitReachedRequest : EkaStruct, IUnknownStruct
    {
        internal DeviceLimitReachedRequest(IStructHolder holder) : base(holder, 970420648U)
        {
        }

        internal unsafe DeviceLimitReachedRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 970420648U)
        {
        }

        protected unsafe DeviceLimitReachedRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected DeviceLimitReachedRequest(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe garratra.DeviceLimitReachedRequest* v()
        {
            return (garratra.DeviceLimitReachedRequest*)this.m_holder.GetValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            bool result = obj is DeviceLimitReachedRequest;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }

    /// <summary>
    /// Forced provider-switch request whose whole payload is a VpnProviderForcedSwitchInfo starting
    /// at offset 0 of the same memory.
    /// </summary>
    [NativeStructInfo(Id = 3973388983U)]
    public class VpnProviderForcedSwitchRequest : EkaStruct, IUnknownStruct
    {
        internal VpnProviderForcedSwitchRequest(IStructHolder holder) : base(holder, 3973388983U)
        {
        }

        internal unsafe VpnProviderForcedSwitchRequest(IStructHolder owner, void* pointer) : base(owner, pointer, 3973388983U)
        {
        }

        protected unsafe VpnProviderForcedSwitchRequest(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected VpnProviderForcedSwitchRequest(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe garratra.VpnProviderForcedSwitchRequest* v()
        {
            return (garratra.VpnProviderForcedSwitchRequest*)this.m_holder.GetValue();
        }

        public unsafe VpnProviderForcedSwitchInfo Info
        {
            get
            {
                // The info wrapper is built over this request's own holder and base address, so it
                // is a view. Setters on the returned object write into this request, and no data
                // is copied.
                garratra.VpnProviderForcedSwitchRequest* pointer = (garratra.VpnProviderForcedSwitchRequest*)this.m_holder.GetValue();
                VpnProviderForcedSwitchInfo result = new VpnProviderForcedSwitchInfo(this.m_holder, (void*)pointer);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // The value's address comes from the incoming wrapper and this request's address
                // from its own holder. A null value throws NullReferenceException here, before
                // either Module1.gjo call.
                void* value2 = value.m_holder.GetValue();
                garratra.VpnProviderForcedSwitchInfo* value3 = (garratra.VpnProviderForcedSwitchInfo*)this.m_holder.GetValue();
                // Both regions are passed to Module1.gjo typed as LicenseInfo, this request's
                // first and the value's second. With this address D and value address S the calls
                // receive (D, S) and then (D+416, S+416).
                Module1.gjo((vpn_client.licenseV2.LicenseInfo*)value3, (vpn_client.licenseV2.LicenseInfo*)value2);
                Module1.gjo((vpn_client.licenseV2.LicenseInfo*)((long)value3 + 416L), (vpn_client.licenseV2.LicenseInfo*)((long)value2 + 416L));
                GC.KeepAlive(this);
                // Keeps the incoming wrapper reachable until both calls have returned.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            VpnProviderForcedSwitchRequest vpnProviderForcedSwitchRequest = obj as VpnProviderForcedSwitchRequest;
            if (vpnProviderForcedSwitchRequest == null)
            {
                return false;
            }
            // The comparison is delegated to VpnProviderForcedSwitchInfo.Equals on two views over
            // the requests' memory.
            VpnProviderForcedSwitchInfo info = this.Info;
            bool result = info.Equals(vpnProviderForcedSwitchRequest.Info);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Garratra
{
    /// <summary>
    /// Revocation record whose only property is an optional provider obtained from the record's
    /// base address.
    /// </summary>
    [NativeStructInfo(Id = 2361536457U)]
    public class VpnProviderFreeModeRevocationInfo : EkaStruct, IUnknownStruct
    {
        internal VpnProviderFreeModeRevocationInfo(IStructHolder holder) : base(holder, 2361536457U)
        {
        }

        internal unsafe VpnProviderFreeModeRevocationInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 2361536457U)
        {
        }

        protected unsafe VpnProviderFreeModeRevocationInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected VpnProviderFreeModeRevocationInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe garratra.VpnProviderFreeModeRevocationInfo* v()
        {
            return (garratra.VpnProviderFreeModeRevocationInfo*)this.m_holder.GetValue();
        }

        public unsafe VpnProvider? LicenseProvider
        {
            get
            {
                // Module1.hjo returns a nullable VpnProvider, so the property can yield null as
                // well as a provider value.
                VpnProvider? result = Module1.hjo((eka.ace*)this.m_holder.GetValue());
                GC.KeepAlive(this);
                GC.KeepAlive(this);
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
            VpnProviderFreeModeRevocationInfo vpnProviderFreeModeRevocationInfo = obj as VpnProviderFreeModeRevocationInfo;
            if (vpnProviderFreeModeRevocationInfo == null)
            {
                return false;
            }
            VpnProvider? licenseProvider = this.LicenseProvider;
            VpnProvider? licenseProvider2 = vpnProviderFreeModeRevocationInfo.LicenseProvider;
            // Uses nullable equality: two nulls are equal, null against a value is not, and
            // otherwise the two enum values are compared.
            bool result = licenseProvider.Equals(licenseProvider2);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
