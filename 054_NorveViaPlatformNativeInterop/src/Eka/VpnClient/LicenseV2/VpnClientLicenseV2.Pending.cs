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

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    public partial class LocationInfoForProtocol : EkaStruct, IUnknownStruct
    {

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
    public partial class LocationInfo : EkaStruct, IUnknownStruct
    {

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
    public partial class RegionInfo : EkaStruct, IUnknownStruct
    {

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
    public partial class ConnectionInfo : EkaStruct, IUnknownStruct
    {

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
