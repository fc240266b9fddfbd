#pragma warning disable CS1591
#pragma warning disable CS8980

using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;
using System.Linq;
using Option = NorveVia.UI.Core.Option;
using IUnknownStruct = NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct;

using NorveVia.Platform.NativeInterop.Details;
using dt = NorveVia.Platform.NativeInterop.Eka.vpn_client.licenseV2;
using vc = NorveVia.Platform.NativeInterop.Eka.vpn_client;
using ns = NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;
using eka = NorveVia.Platform.NativeInterop.Details.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2
{
    [NativeStructInfo(Id = 1113327850u)]
    public partial class LicenseInfo : EkaStruct, IUnknownStruct
    {
        internal LicenseInfo(IStructHolder holder)
            : base(holder, 1113327850u)
        {
        }
        
        internal unsafe LicenseInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1113327850u)
        {
        }
        
        protected unsafe LicenseInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        
        protected LicenseInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe dt::LicenseInfo* v() => (dt::LicenseInfo*)m_holder.GetValue();

        public unsafe Option<ns::LicenseObjectInfo> LicenseObjectInfo
        {
            get
            {
                // The offset must match the native layout of licenseObjectInfo; a wrong value
                // reads another field's memory as the emptiness flag.
                var condition = dt::LicenseInfo.__impl.licenseObjectInfo.GetIsEmpty((byte*)m_holder.GetValue() + 8 /* offset to field licenseObjectInfo */);
                Option<ns::LicenseObjectInfo> __retval;
                if (condition)
                {
                    __retval = Option.None<ns::LicenseObjectInfo>();
                }
                else
                {
                    // The wrapper points into this struct's storage rather than copying it, so it
                    // is valid only while the owning holder keeps that memory.
                    __retval = Option.Some(
                        new ns::LicenseObjectInfo(new ReferenceHolder(dt::LicenseInfo.__impl.licenseObjectInfo.GetPointer((byte*)m_holder.GetValue() + 8 /* offset to field licenseObjectInfo */)))
                    );
                }
                // Keeps this wrapper, and with it the holder, reachable until the native reads
                // finish, so the finalizer cannot free the memory mid-read.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe Option<ns::FreeModeInfo> FreeModeInfo
        {
            get
            {
                // freeModeInfo sits at byte offset 152; this offset and the one passed to
                // GetPointer must agree or the flag and the value come from different fields.
                var condition = dt::LicenseInfo.__impl.freeModeInfo.GetIsEmpty((byte*)m_holder.GetValue() + 152 /* offset to field freeModeInfo */);
                Option<ns::FreeModeInfo> __retval;
                if (condition)
                {
                    __retval = Option.None<ns::FreeModeInfo>();
                }
                else
                {
                    __retval = Option.Some(
                        new ns::FreeModeInfo(new ReferenceHolder(dt::LicenseInfo.__impl.freeModeInfo.GetPointer((byte*)m_holder.GetValue() + 152 /* offset to field freeModeInfo */)))
                    );
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe Option<ns::CommercialModeInfo> CommercialModeInfo
        {
            get
            {
                // commercialModeInfo starts at byte offset 168 in the native layout.
                var condition = dt::LicenseInfo.__impl.commercialModeInfo.GetIsEmpty((byte*)m_holder.GetValue() + 168 /* offset to field commercialModeInfo */);
                Option<ns::CommercialModeInfo> __retval;
                if (condition)
                {
                    __retval = Option.None<ns::CommercialModeInfo>();
                }
                else
                {
                    __retval = Option.Some(
                        new ns::CommercialModeInfo(new ReferenceHolder(dt::LicenseInfo.__impl.commercialModeInfo.GetPointer((byte*)m_holder.GetValue() + 168 /* offset to field commercialModeInfo */)))
                    );
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe Option<ns::SubscriptionModeInfo> SubscriptionModeInfo
        {
            get
            {
                // subscriptionModeInfo starts at byte offset 200 in the native layout.
                var condition = dt::LicenseInfo.__impl.subscriptionModeInfo.GetIsEmpty((byte*)m_holder.GetValue() + 200 /* offset to field subscriptionModeInfo */);
                Option<ns::SubscriptionModeInfo> __retval;
                if (condition)
                {
                    __retval = Option.None<ns::SubscriptionModeInfo>();
                }
                else
                {
                    __retval = Option.Some(
                        new ns::SubscriptionModeInfo(new ReferenceHolder(dt::LicenseInfo.__impl.subscriptionModeInfo.GetPointer((byte*)m_holder.GetValue() + 200 /* offset to field subscriptionModeInfo */)))
                    );
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe Option<ns::TrialModeInfo> TrialModeInfo
        {
            get
            {
                // trialModeInfo starts at byte offset 304 in the native layout.
                var condition = dt::LicenseInfo.__impl.trialModeInfo.GetIsEmpty((byte*)m_holder.GetValue() + 304 /* offset to field trialModeInfo */);
                Option<ns::TrialModeInfo> __retval;
                if (condition)
                {
                    __retval = Option.None<ns::TrialModeInfo>();
                }
                else
                {
                    __retval = Option.Some(
                        new ns::TrialModeInfo(new ReferenceHolder(dt::LicenseInfo.__impl.trialModeInfo.GetPointer((byte*)m_holder.GetValue() + 304 /* offset to field trialModeInfo */)))
                    );
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe DateTime CachedPrivilegedAccessTokenInvalidationTime
        {
            // returns eka::time::datetime_t
            get
            {
                var __retval_in = ((dt::LicenseInfo*)m_holder.GetValue())->cachedPrivilegedAccessTokenInvalidationTime;
                // The native datetime_t is converted through eka.time, so the result's kind and
                // precision follow that conversion.
                DateTime __retval = eka.time.ToDateTime(__retval_in);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe Option<ns::UnavailableLicenseModeInfo> UnavailableLicenseModeInfo
        {
            get
            {
                // unavailableLicenseModeInfo starts at byte offset 344 in the native layout.
                var condition = dt::LicenseInfo.__impl.unavailableLicenseModeInfo.GetIsEmpty((byte*)m_holder.GetValue() + 344 /* offset to field unavailableLicenseModeInfo */);
                Option<ns::UnavailableLicenseModeInfo> __retval;
                if (condition)
                {
                    __retval = Option.None<ns::UnavailableLicenseModeInfo>();
                }
                else
                {
                    __retval = Option.Some(
                        new ns::UnavailableLicenseModeInfo(new ReferenceHolder(dt::LicenseInfo.__impl.unavailableLicenseModeInfo.GetPointer((byte*)m_holder.GetValue() + 344 /* offset to field unavailableLicenseModeInfo */)))
                    );
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe Option<ns::NoLicenseModeInfo> NoLicenseModeInfo
        {
            get
            {
                // noLicenseModeInfo starts at byte offset 376 in the native layout.
                var condition = dt::LicenseInfo.__impl.noLicenseModeInfo.GetIsEmpty((byte*)m_holder.GetValue() + 376 /* offset to field noLicenseModeInfo */);
                Option<ns::NoLicenseModeInfo> __retval;
                if (condition)
                {
                    __retval = Option.None<ns::NoLicenseModeInfo>();
                }
                else
                {
                    __retval = Option.Some(
                        new ns::NoLicenseModeInfo(new ReferenceHolder(dt::LicenseInfo.__impl.noLicenseModeInfo.GetPointer((byte*)m_holder.GetValue() + 376 /* offset to field noLicenseModeInfo */)))
                    );
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe bool IsEmulated
        {
            // returns eka::bool
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var __retval_in = ((dt::LicenseInfo*)m_holder.GetValue())->isEmulated;
                // Any nonzero byte reads as true, so a native 2 and a native 1 compare equal here.
                bool __retval = __retval_in != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // unpacks eka::bool
                var __retval_in = value ? (byte)1 : (byte)0;
                ((dt::LicenseInfo*)m_holder.GetValue())->isEmulated = __retval_in;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Equality is by value across every listed property, so two wrappers over different native
        /// memory with equal contents are equal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A plain type test, so any subclass of LicenseInfo can compare equal to a base
            // instance.
            var rhs = obj as ns::LicenseInfo;
            if (rhs == null)
            {
                return false;
            }
            // Optional sub-records compare through Option.Equals, so None equals only None and a
            // Some never equals a None.
            var __retval = TrafficMode == rhs.TrafficMode &&
                LicenseMode == rhs.LicenseMode &&
                LicenseObjectInfo.Equals(rhs.LicenseObjectInfo) &&
                FreeModeInfo.Equals(rhs.FreeModeInfo) &&
                CommercialModeInfo.Equals(rhs.CommercialModeInfo) &&
                SubscriptionModeInfo.Equals(rhs.SubscriptionModeInfo) &&
                TrialModeInfo.Equals(rhs.TrialModeInfo) &&
                CachedPrivilegedAccessTokenInvalidationTime == rhs.CachedPrivilegedAccessTokenInvalidationTime &&
                UnavailableLicenseModeInfo.Equals(rhs.UnavailableLicenseModeInfo) &&
                NoLicenseModeInfo.Equals(rhs.NoLicenseModeInfo) &&
                IsEmulated == rhs.IsEmulated;
            GC.KeepAlive(this);
            // obj is kept alive because rhs, a local alias of it, may be unreachable to the
            // collector before the comparisons end.
            GC.KeepAlive(obj);
            return __retval;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    [NativeStructInfo(Id = 2658828555u)]
    public partial class LocationInfoForProtocol : EkaStruct, IUnknownStruct
    {
        internal LocationInfoForProtocol(IStructHolder holder)
            : base(holder, 2658828555u)
        {
        }
        
        internal unsafe LocationInfoForProtocol(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2658828555u)
        {
        }
        
        protected unsafe LocationInfoForProtocol(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        
        protected LocationInfoForProtocol(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe vc::LocationInfoForProtocol* v() => (vc::LocationInfoForProtocol*)m_holder.GetValue();

        public unsafe IList<string> Categories
        {
            get
            {
                // The proxy reads and writes the native array in place through the holder, so
                // changes to the list update the native struct.
                var __retval = new StringArrayProxy(new StructHolderFieldReference(m_holder, (byte*)m_holder.GetValue() + 12 /* offset to field categories */));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe bool IsIpv4
        {
            // returns eka::bool
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var __retval_in = ((vc::LocationInfoForProtocol*)m_holder.GetValue())->isIpv4;
                bool __retval = __retval_in != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // unpacks eka::bool
                var __retval_in = value ? (byte)1 : (byte)0;
                ((vc::LocationInfoForProtocol*)m_holder.GetValue())->isIpv4 = __retval_in;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsIpv6
        {
            // returns eka::bool
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var __retval_in = ((vc::LocationInfoForProtocol*)m_holder.GetValue())->isIpv6;
                bool __retval = __retval_in != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // unpacks eka::bool
                var __retval_in = value ? (byte)1 : (byte)0;
                ((vc::LocationInfoForProtocol*)m_holder.GetValue())->isIpv6 = __retval_in;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsAvailable
        {
            // returns eka::bool
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var __retval_in = ((vc::LocationInfoForProtocol*)m_holder.GetValue())->isAvailable;
                bool __retval = __retval_in != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // unpacks eka::bool
                var __retval_in = value ? (byte)1 : (byte)0;
                ((vc::LocationInfoForProtocol*)m_holder.GetValue())->isAvailable = __retval_in;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Categories compare by sequence, so the same strings in a different order make the
        /// records unequal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var rhs = obj as LocationInfoForProtocol;
            if (rhs == null)
            {
                return false;
            }
            var __retval = Protocol == rhs.Protocol &&
                TransportProtocol == rhs.TransportProtocol &&
                LocationType == rhs.LocationType &&
                Categories.SequenceEqual(rhs.Categories) &&
                IsIpv4 == rhs.IsIpv4 &&
                IsIpv6 == rhs.IsIpv6 &&
                IsAvailable == rhs.IsAvailable;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __retval;
        }
    }
    [NativeStructInfo(Id = 2269105306u)]
    public partial class LocationInfo : EkaStruct, IUnknownStruct
    {
        internal LocationInfo(IStructHolder holder)
            : base(holder, 2269105306u)
        {
        }
        
        internal unsafe LocationInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2269105306u)
        {
        }
        
        protected unsafe LocationInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        
        protected LocationInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe vc::LocationInfo* v() => (vc::LocationInfo*)m_holder.GetValue();

        public unsafe string Location
        {
            get
            {
                // Location is the first field (offset 0), so the struct pointer itself is cast to
                // the string header.
                var __retval = new string(eka.CString.AsReadOnlySpan((eka::types.CharString*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe string CityName
        {
            get
            {
                // The characters are copied into a new managed string, so the result stays valid
                // after the native memory changes.
                var __retval = new string(eka.CString.AsReadOnlySpan((eka::types.CharString*)((byte*)m_holder.GetValue() + 32 /* offset to field cityName */)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe IList<string> Categories
        {
            get
            {
                var __retval = new StringArrayProxy(new StructHolderFieldReference(m_holder, (byte*)m_holder.GetValue() + 68 /* offset to field categories */));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe bool IsAvailable
        {
            // returns eka::bool
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var __retval_in = ((vc::LocationInfo*)m_holder.GetValue())->isAvailable;
                bool __retval = __retval_in != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // unpacks eka::bool
                var __retval_in = value ? (byte)1 : (byte)0;
                ((vc::LocationInfo*)m_holder.GetValue())->isAvailable = __retval_in;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint CityId
        {
            // returns eka::type::uint_least32_t
            get
            {
                var __retval_in = ((vc::LocationInfo*)m_holder.GetValue())->cityId;
                // The native field is a signed 32-bit int reinterpreted as unsigned, so a stored
                // -1 reads as 4294967295.
                uint __retval = (uint)__retval_in;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
            set
            {
                // unpacks eka::type::uint_least32_t
                var __retval_in = (int)value;
                ((vc::LocationInfo*)m_holder.GetValue())->cityId = __retval_in;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe IList<LocationInfoForProtocol> LocationInfoForProtocols
        {
            get
            {
                // Each element wrapper refers into the native array, so a stored element reflects
                // later native changes.
                var __retval = new LocationInfoForProtocolArrayProxy(new StructHolderFieldReference(m_holder, (byte*)m_holder.GetValue() + 92 /* offset to field locationInfoForProtocols */));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var rhs = obj as LocationInfo;
            if (rhs == null)
            {
                return false;
            }
            // Nested per-protocol records compare element by element in order, using
            // LocationInfoForProtocol.Equals.
            var __retval = Location == rhs.Location &&
                CityName == rhs.CityName &&
                LocationType == rhs.LocationType &&
                Categories.SequenceEqual(rhs.Categories) &&
                IsAvailable == rhs.IsAvailable &&
                CityId == rhs.CityId &&
                LocationInfoForProtocols.SequenceEqual(rhs.LocationInfoForProtocols);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __retval;
        }
    }
    [NativeStructInfo(Id = 2959979417u)]
    public class RegionInfo : EkaStruct, IUnknownStruct
    {
        internal RegionInfo(IStructHolder holder)
            : base(holder, 2959979417u)
        {
        }
        
        internal unsafe RegionInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2959979417u)
        {
        }
        
        protected unsafe RegionInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        
        protected RegionInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe vc::RegionInfo* v() => (vc::RegionInfo*)m_holder.GetValue();

        public unsafe string Region
        {
            get
            {
                // Region is at offset 0, so the struct base doubles as the string's address.
                var __retval = new string(eka.CString.AsReadOnlySpan((eka::types.CharString*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe bool OnlyPaidMode
        {
            // returns eka::bool
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var __retval_in = ((vc::RegionInfo*)m_holder.GetValue())->onlyPaidMode;
                bool __retval = __retval_in != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // unpacks eka::bool
                var __retval_in = value ? (byte)1 : (byte)0;
                ((vc::RegionInfo*)m_holder.GetValue())->onlyPaidMode = __retval_in;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe IList<LocationInfo> Locations
        {
            get
            {
                // The locations array starts at byte offset 36 and is exposed as a live view, not
                // a copy.
                var __retval = new LocationInfoArrayProxy(new StructHolderFieldReference(m_holder, (byte*)m_holder.GetValue() + 36 /* offset to field locations */));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var rhs = obj as RegionInfo;
            if (rhs == null)
            {
                return false;
            }
            // Locations compare in order, so reordered but otherwise equal lists are unequal.
            var __retval = Region == rhs.Region &&
                OnlyPaidMode == rhs.OnlyPaidMode &&
                Locations.SequenceEqual(rhs.Locations);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __retval;
        }
    }
    [NativeStructInfo(Id = 185880467u)]
    public partial class ConnectionInfo : EkaStruct, IUnknownStruct
    {
        internal ConnectionInfo(IStructHolder holder)
            : base(holder, 185880467u)
        {
        }
        
        internal unsafe ConnectionInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 185880467u)
        {
        }
        
        protected unsafe ConnectionInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        
        protected ConnectionInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe vc::ConnectionInfo* v() => (vc::ConnectionInfo*)m_holder.GetValue();

        public unsafe string Region
        {
            get
            {
                var __retval = new string(eka.CString.AsReadOnlySpan((eka::types.CharString*)((byte*)m_holder.GetValue() + 8 /* offset to field region */)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe string CityName
        {
            get
            {
                var __retval = new string(eka.CString.AsReadOnlySpan((eka::types.CharString*)((byte*)m_holder.GetValue() + 40 /* offset to field cityName */)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe Option<string> MultihopProxyRegion
        {
            get
            {
                // Emptiness is checked before GetPointer so that an absent proxy region yields
                // None instead of a string read from unset memory.
                var condition = vc::ConnectionInfo.__impl.multihopProxyRegion.GetIsEmpty((byte*)m_holder.GetValue() + 72 /* offset to field multihopProxyRegion */);
                Option<string> __retval;
                if (condition)
                {
                    __retval = Option.None<string>();
                }
                else
                {
                    __retval = Option.Some(
                        new string(eka.CString.AsReadOnlySpan(vc::ConnectionInfo.__impl.multihopProxyRegion.GetPointer((byte*)m_holder.GetValue() + 72 /* offset to field multihopProxyRegion */)))
                    );
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe Option<string> MultihopProxyCityName
        {
            get
            {
                // Same pattern for the proxy city name, at byte offset 108.
                var condition = vc::ConnectionInfo.__impl.multihopProxyCityName.GetIsEmpty((byte*)m_holder.GetValue() + 108 /* offset to field multihopProxyCityName */);
                Option<string> __retval;
                if (condition)
                {
                    __retval = Option.None<string>();
                }
                else
                {
                    __retval = Option.Some(
                        new string(eka.CString.AsReadOnlySpan(vc::ConnectionInfo.__impl.multihopProxyCityName.GetPointer((byte*)m_holder.GetValue() + 108 /* offset to field multihopProxyCityName */)))
                    );
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        public unsafe ulong BytesSent
        {
            // returns eka::types::ulong_least64_t
            get
            {
                var __retval_in = ((vc::ConnectionInfo*)m_holder.GetValue())->bytesSent;
                // The native field is a signed 64-bit value reinterpreted as unsigned, so a stored
                // -1 reads back as 18446744073709551615 rather than failing.
                ulong __retval = (ulong)__retval_in;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
            set
            {
                // unpacks eka::types::ulong_least64_t
                var __retval_in = (long)value;
                ((vc::ConnectionInfo*)m_holder.GetValue())->bytesSent = __retval_in;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe ulong BytesReceived
        {
            // returns eka::types::ulong_least64_t
            get
            {
                var __retval_in = ((vc::ConnectionInfo*)m_holder.GetValue())->bytesReceived;
                ulong __retval = (ulong)__retval_in;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
            set
            {
                // unpacks eka::types::ulong_least64_t
                var __retval_in = (long)value;
                ((vc::ConnectionInfo*)m_holder.GetValue())->bytesReceived = __retval_in;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe VpnProtocol? VpnProtocol
        {
            get
            {
                // A null result means the native optional holds no protocol; nullable equality in
                // Equals treats two nulls as equal.
                var __retval = vc::ConnectionInfo.__impl.vpnProtocol.Get((byte*)m_holder.GetValue() + 160 /* offset to field vpnProtocol */);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var rhs = obj as ConnectionInfo;
            if (rhs == null)
            {
                return false;
            }
            // The traffic counters are part of equality, so two snapshots of the same connection
            // differ once any byte is transferred.
            var __retval = State == rhs.State &&
                Reason == rhs.Reason &&
                Region == rhs.Region &&
                CityName == rhs.CityName &&
                MultihopProxyRegion.Equals(rhs.MultihopProxyRegion) &&
                MultihopProxyCityName.Equals(rhs.MultihopProxyCityName) &&
                BytesSent == rhs.BytesSent &&
                BytesReceived == rhs.BytesReceived &&
                VpnProtocol == rhs.VpnProtocol;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __retval;
        }
    }
    [NativeStructInfo(Id = 2910269221u)]
    public class RemainingTrafficInfo : EkaStruct, IUnknownStruct
    {
        internal RemainingTrafficInfo(IStructHolder holder)
            : base(holder, 2910269221u)
        {
        }
        
        internal unsafe RemainingTrafficInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2910269221u)
        {
        }
        
        protected unsafe RemainingTrafficInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        
        protected RemainingTrafficInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe vc::RemainingTrafficInfo* v() => (vc::RemainingTrafficInfo*)m_holder.GetValue();

        public unsafe ulong TrafficLimitBytes
        {
            // returns eka::types::ulong_least64_t
            get
            {
                var __retval_in = ((vc::RemainingTrafficInfo*)m_holder.GetValue())->trafficLimitBytes;
                // Same signed-to-unsigned reinterpretation as the connection counters: a native -1
                // reads as 18446744073709551615.
                ulong __retval = (ulong)__retval_in;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
            set
            {
                // unpacks eka::types::ulong_least64_t
                var __retval_in = (long)value;
                ((vc::RemainingTrafficInfo*)m_holder.GetValue())->trafficLimitBytes = __retval_in;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe ulong TrafficRemainBytes
        {
            // returns eka::types::ulong_least64_t
            get
            {
                var __retval_in = ((vc::RemainingTrafficInfo*)m_holder.GetValue())->trafficRemainBytes;
                ulong __retval = (ulong)__retval_in;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
            set
            {
                // unpacks eka::types::ulong_least64_t
                var __retval_in = (long)value;
                ((vc::RemainingTrafficInfo*)m_holder.GetValue())->trafficRemainBytes = __retval_in;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe DateTime TrafficRemainBytesResetTime
        {
            // returns eka::time::datetime_t
            get
            {
                var __retval_in = ((vc::RemainingTrafficInfo*)m_holder.GetValue())->trafficRemainBytesResetTime;
                // The reset time is read-only here; unlike the byte counts it has no setter.
                DateTime __retval = eka.time.ToDateTime(__retval_in);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __retval; 
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var rhs = obj as RemainingTrafficInfo;
            if (rhs == null)
            {
                return false;
            }
            // All three fields must match; a change only to the reset time still makes the records
            // unequal.
            var __retval = TrafficLimitBytes == rhs.TrafficLimitBytes &&
                TrafficRemainBytes == rhs.TrafficRemainBytes &&
                TrafficRemainBytesResetTime == rhs.TrafficRemainBytesResetTime;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __retval;
        }
    }
}
