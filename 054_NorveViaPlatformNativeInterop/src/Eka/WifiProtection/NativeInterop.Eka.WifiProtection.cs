/*
 * Wraps native Wi-Fi connection records and VPN location and connection-settings records as
 * managed classes, reading and writing fields at fixed byte offsets in the memory that
 * m_holder.GetValue() points to. Getters copy strings into new managed strings and map native
 * optional fields to Nullable or Option values through NativeModule helpers. Setters write back
 * through matching NativeModule writers or through direct byte stores. Each Equals override checks
 * for null and type, then compares fields in a fixed order and stops at the first mismatch, with
 * GC.KeepAlive keeping both wrappers reachable until the native reads end. In this file, only
 * LocationInfo can create a fresh native record, through NativePragueStruct.Create with its type
 * id.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.UI.Core;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.Base;
using NorveVia.UI.Framework.Eka.Callback;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Threading;
namespace NorveVia.Platform.NativeInterop.Eka.WifiProtection
{
    [NativeStructInfo(Id = 2537549194u)]
    public partial class ConnectToNetworkEvent : EkaStruct, IUnknownStruct
    {
        public unsafe Nullable<SecurityFlaw> NetworkInsecureReason
        {
            get
            {
                // NativeModule.ToNullableSecurityFlaw converts the optional stored at offset 8
                // into a Nullable, which lets a caller tell an absent reason apart from a present
                // one.
                Nullable<SecurityFlaw> result = NativeModule.ToNullableSecurityFlaw((eka.optional_security_flaw*)((nint)m_holder.GetValue() + 8L));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe string Ssid
        {
            get
            {
                // The SSID is a wide string at offset 16, after the optional at offset 8, and it
                // is copied into a new managed string on each read.
                string result = new string(NativeModule.GetWideStringData((eka.types.basic_string_wchar*)((nint)m_holder.GetValue() + 16L)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        /// <summary>
        /// Binds to a holder that already owns a native record and tags it with id 2537549194.
        /// </summary>
        internal ConnectToNetworkEvent(IStructHolder holder)
            : base(holder, 2537549194u)
        {
        }
        internal unsafe ConnectToNetworkEvent(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2537549194u)
        {
        } 
        protected unsafe ConnectToNetworkEvent(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected ConnectToNetworkEvent(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ConnectToNetworkEvent connectToNetworkEvent = obj as ConnectToNetworkEvent;
            if (connectToNetworkEvent == null)
            {
                return false;
            }
            bool result = false;
            // Reason and SecurityType are checked first, so the optional and the SSID are read
            // only when both of those match. Otherwise result stays false.
            if (Reason == connectToNetworkEvent.Reason && SecurityType == connectToNetworkEvent.SecurityType)
            {
                Nullable<SecurityFlaw> networkInsecureReason = NetworkInsecureReason;
                Nullable<SecurityFlaw> networkInsecureReason2 = connectToNetworkEvent.NetworkInsecureReason;
                // Nullable.Equals treats two nulls as equal and a null against a value as unequal.
                // For example, null vs null passes, while null vs any flaw fails.
                if (networkInsecureReason.Equals(networkInsecureReason2))
                {
                    string ssid = Ssid;
                    string ssid2 = connectToNetworkEvent.Ssid;
                    // SSIDs are compared ordinally, so names that differ only in case make the
                    // events unequal.
                    result = ssid == ssid2;
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
        /// <summary>
        /// Returns the raw typed pointer. It points into memory owned by m_holder and is usable
        /// only while that holder keeps the record alive.
        /// </summary>
        internal unsafe wifi_protection.ConnectToNetworkEvent* v()
        {
            return (wifi_protection.ConnectToNetworkEvent*)m_holder.GetValue();
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    /// <summary>
    ///  Server location info
    /// </summary>
    [NativeStructInfo(Id = 1416372818u)]
    public class LocationInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        ///  Location identity
        /// </summary>
        public unsafe string Location
        {
            get
            {
                // Copies the UTF-16 location string at offset 0 into a new managed string.
                string result = new string(NativeModule.GetU16StringData((eka.types.basic_string_char16*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Writes value into the native string at offset 0 through NativeModule, so the
                // change lands in the native record itself rather than in a managed copy.
                NativeModule.WriteU16String((eka.types.basic_string_char16*)m_holder.GetValue(), value);
                GC.KeepAlive(this);
            }
        }
        public unsafe bool IsAvailable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // IsAvailable is the byte at offset 32, directly after the string that starts at
                // offset 0. Any non-zero value reads as true.
                bool result = *(byte*)((nint)m_holder.GetValue() + 32L) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((nint)m_holder.GetValue() + 32L) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe bool OnlyPaidMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // OnlyPaidMode is the byte at offset 33, right after IsAvailable. As with that
                // flag, any non-zero value reads as true, and the setter stores a C# bool.
                bool result = *(byte*)((nint)m_holder.GetValue() + 33L) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((nint)m_holder.GetValue() + 33L) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public LocationInfo()
            : this(NativePragueStruct.Create(1416372818u))
        {
        }
        /// <summary>
        /// Binds to an existing holder and tags it with id 1416372818. The public constructor above
        /// reaches this overload with a newly created record.
        /// </summary>
        internal LocationInfo(IStructHolder holder)
            : base(holder, 1416372818u)
        {
        }
        internal unsafe LocationInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1416372818u)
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
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            LocationInfo locationInfo = obj as LocationInfo;
            if (locationInfo == null)
            {
                return false;
            }
            bool result;
            // Location is compared first, then IsAvailable; OnlyPaidMode is read only when both
            // match. For example, equal names with IsAvailable true and false give false.
            if (Location == locationInfo.Location && IsAvailable == locationInfo.IsAvailable)
            {
                bool onlyPaidMode = OnlyPaidMode;
                bool onlyPaidMode2 = locationInfo.OnlyPaidMode;
                result = onlyPaidMode == onlyPaidMode2;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
        internal unsafe ksde.LocationInfo* v()
        {
            return (ksde.LocationInfo*)m_holder.GetValue();
        }
    }
    /// <summary>
    ///  Current connection settings
    /// </summary>
    [NativeStructInfo(Id = 2730948091u)]
    public partial class ConnectionSettings : EkaStruct, IUnknownStruct
    {
        public unsafe string Location
        {
            get
            {
                // Copies the UTF-16 string at offset 0 into a new managed string, the same way
                // LocationInfo reads its Location.
                string result = new string(NativeModule.GetU16StringData((eka.types.basic_string_char16*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeModule.WriteU16String((eka.types.basic_string_char16*)m_holder.GetValue(), value);
                GC.KeepAlive(this);
            }
        }
        public unsafe Option<string> ProxyLocation
        {
            get
            {
                // An empty optional at offset 32 yields Option.None. Otherwise the contained
                // UTF-16 string is copied into Option.Some, so an absent proxy location is a
                // distinct value from an empty string.
                Option<string> result = NativeModule.IsOptionalEmpty((eka.optional_u16string*)((nint)m_holder.GetValue() + 32L)) ? Option.None<string>() : Option.Some<string>(new string(NativeModule.GetU16StringData(NativeModule.GetOptionalValue((eka.optional_u16string*)((nint)m_holder.GetValue() + 32L)))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Writes the Option into the optional string at offset 32 through
                // NativeModule.WriteOptionalU16String.
                NativeModule.WriteOptionalU16String((eka.optional_u16string*)((nint)m_holder.GetValue() + 32L), value);
                GC.KeepAlive(this);
            }
        }
        public unsafe Option<string> Profile
        {
            get
            {
                // Profile follows the same pattern as ProxyLocation, but its optional lives at
                // offset 68.
                Option<string> result = NativeModule.IsOptionalEmpty((eka.optional_u16string*)((nint)m_holder.GetValue() + 68L)) ? Option.None<string>() : Option.Some<string>(new string(NativeModule.GetU16StringData(NativeModule.GetOptionalValue((eka.optional_u16string*)((nint)m_holder.GetValue() + 68L)))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Writes the Option into the optional string at offset 68, leaving the other
                // fields untouched.
                NativeModule.WriteOptionalU16String((eka.optional_u16string*)((nint)m_holder.GetValue() + 68L), value);
                GC.KeepAlive(this);
            }
        }
        internal ConnectionSettings(IStructHolder holder)
            : base(holder, 2730948091u)
        {
        }
        internal unsafe ConnectionSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2730948091u)
        {
        } 
        protected unsafe ConnectionSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected ConnectionSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ConnectionSettings connectionSettings = obj as ConnectionSettings;
            if (connectionSettings == null)
            {
                return false;
            }
            bool result = false;
            if (Location == connectionSettings.Location)
            {
                Option<string> proxyLocation = ProxyLocation;
                Option<string> proxyLocation2 = connectionSettings.ProxyLocation;
                // ProxyLocation is compared only after Location matches. Profile, Reason,
                // ConnectCondition and ReconnectCondition are then checked in that order, and the
                // && chain stops at the first mismatch.
                if (proxyLocation.Equals((object)proxyLocation2))
                {
                    Option<string> profile = Profile;
                    Option<string> profile2 = connectionSettings.Profile;
                    result = profile.Equals((object)profile2) && Reason == connectionSettings.Reason && this.ConnectCondition == connectionSettings.ConnectCondition && this.ReconnectCondition == connectionSettings.ReconnectCondition;
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
        internal unsafe ksde.ConnectionSettings* v()
        {
            return (ksde.ConnectionSettings*)m_holder.GetValue();
        }
    }
    [NativeStructInfo(Id = 3575103100u)]
    public partial class DisconnectionSettings : EkaStruct, IUnknownStruct
    {
        public unsafe Nullable<ConnectionStateReason> ExtendedReason
        {
            get
            {
                // NativeModule.ToNullableConnectionStateReason converts the optional stored at
                // offset 4 into a Nullable ConnectionStateReason.
                Nullable<ConnectionStateReason> result = NativeModule.ToNullableConnectionStateReason((eka.optional_connection_state_reason*)((nint)m_holder.GetValue() + 4L));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe bool ShouldHoldTrafficLeakPreventionMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // ShouldHoldTrafficLeakPreventionMode is the byte at offset 12. Any non-zero value
                // reads as true, and the setter stores a C# bool there.
                bool result = *(byte*)((nint)m_holder.GetValue() + 12L) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((nint)m_holder.GetValue() + 12L) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        internal DisconnectionSettings(IStructHolder holder)
            : base(holder, 3575103100u)
        {
        }
        internal unsafe DisconnectionSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3575103100u)
        {
        } 
        protected unsafe DisconnectionSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected DisconnectionSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            DisconnectionSettings disconnectionSettings = obj as DisconnectionSettings;
            if (disconnectionSettings == null)
            {
                return false;
            }
            bool result = false;
            // ActionReason is checked first. ExtendedReason and the flag are read only when the
            // action reasons match, so a mismatch there returns false without touching the rest of
            // the record.
            if (this.ActionReason == disconnectionSettings.ActionReason)
            {
                Nullable<ConnectionStateReason> extendedReason = ExtendedReason;
                Nullable<ConnectionStateReason> extendedReason2 = disconnectionSettings.ExtendedReason;
                // Nullable equality: two absent extended reasons count as equal, while an absent
                // reason against a present one does not.
                if (extendedReason.Equals(extendedReason2))
                {
                    bool shouldHoldTrafficLeakPreventionMode = ShouldHoldTrafficLeakPreventionMode;
                    bool shouldHoldTrafficLeakPreventionMode2 = disconnectionSettings.ShouldHoldTrafficLeakPreventionMode;
                    result = shouldHoldTrafficLeakPreventionMode == shouldHoldTrafficLeakPreventionMode2;
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
        /// <summary>
        /// Returns the raw typed pointer, which stays usable only while m_holder keeps the record
        /// alive.
        /// </summary>
        internal unsafe ksde.DisconnectionSettings* v()
        {
            return (ksde.DisconnectionSettings*)m_holder.GetValue();
        }
    }
}
