/*
 * Wraps native records for connection state, VPN client events and product details as managed
 * classes that read and write native memory in place. Each wrapper holds an IStructHolder, and its
 * v() method casts the holder's current value to the matching native struct pointer. Every
 * property goes through v(): strings are copied into new managed strings, optional fields become
 * Option or nullable values, and flags are stored as one byte. Equals compares members through
 * those same properties and stops at the first difference. Nested records are built from the
 * containing record's holder and a field address.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NativeStructInfo(Id = 940542296u)]
    public unsafe partial class ConnectionInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// A non-optional string. A new managed string is built from the native data on every get,
        /// so a string already returned does not change if the native record changes later.
        /// </summary>
        public string Location
        {
            get
            {
                string result = new string(NativeTypes.StringData(&v()->m_Location));
                // Keeps this wrapper reachable until the native read is done, so the garbage
                // collector cannot reclaim it while the raw pointer from v() is still in use.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// An optional string. IsEmpty is checked first and gives None; only when the field is set
        /// is OptionalValue unwrapped and its string copied, so the payload of an unset field is
        /// never read.
        /// </summary>
        public Option<string> ProxyLocation
        {
            get
            {
                Option<string> result;
                // The try/finally runs the keep-alive calls even if reading the native field
                // throws.
                try
                {
                    result = (NativeTypes.IsEmpty(&v()->m_ProxyLocation) ? Option.None<string>() : Option.Some(new string(NativeTypes.StringData(NativeTypes.OptionalValue(&v()->m_ProxyLocation)))));
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
                return result;
            }
        }

        /// <summary>
        /// Same optional-string read as ProxyLocation, applied to the profile field.
        /// </summary>
        public Option<string> Profile
        {
            get
            {
                Option<string> result;
                try
                {
                    result = (NativeTypes.IsEmpty(&v()->m_Profile) ? Option.None<string>() : Option.Some(new string(NativeTypes.StringData(NativeTypes.OptionalValue(&v()->m_Profile)))));
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
                return result;
            }
        }

        /// <summary>
        /// Only the set-or-unset state decides None: a set field that holds an empty string comes
        /// back as Some of an empty string, not as None.
        /// </summary>
        public Option<string> DnsServer
        {
            get
            {
                Option<string> result;
                try
                {
                    result = (NativeTypes.IsEmpty(&v()->m_DnsServer) ? Option.None<string>() : Option.Some(new string(NativeTypes.StringData(NativeTypes.OptionalValue(&v()->m_DnsServer)))));
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
                return result;
            }
        }

        /// <summary>
        /// A flag stored in one native byte. The getter treats any nonzero byte as true, so a
        /// stored 2 reads as true, and the setter only ever writes 1 or 0.
        /// </summary>
        public bool IsOptimalLocation
        {
            get
            {
                bool result;
                try
                {
                    result = (v()->m_IsOptimalLocation != 0);
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
                return result;
            }
            set
            {
                try
                {
                    // Writes straight into the native record rather than into a managed copy, so
                    // any later read of that memory sees the new value.
                    v()->m_IsOptimalLocation = (byte)(value ? 1 : 0);
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Same one-byte flag handling as IsOptimalLocation: nonzero reads as true, and the setter
        /// writes 1 or 0.
        /// </summary>
        public bool IsOptimalProxyLocation
        {
            get
            {
                bool result;
                try
                {
                    result = (v()->m_IsOptimalProxyLocation != 0);
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
                return result;
            }
            set
            {
                try
                {
                    v()->m_IsOptimalProxyLocation = (byte)(value ? 1 : 0);
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Same byte encoding as the other flags. It is read and written in place with no
        /// validation.
        /// </summary>
        public bool TrafficLeakPreventionMode
        {
            get
            {
                bool result;
                try
                {
                    result = (v()->m_TrafficLeakPreventionMode != 0);
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
                return result;
            }
            set
            {
                try
                {
                    v()->m_TrafficLeakPreventionMode = (byte)(value ? 1 : 0);
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
        }

        public bool SplitTunnelingMode
        {
            get
            {
                bool result;
                try
                {
                    result = (v()->m_SplitTunnelingMode != 0);
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
                return result;
            }
            set
            {
                try
                {
                    v()->m_SplitTunnelingMode = (byte)(value ? 1 : 0);
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// A settable flag like the others, so managed code can change it directly in the native
        /// record.
        /// </summary>
        public bool ConnectionCreated
        {
            get
            {
                bool result;
                try
                {
                    result = (v()->m_ConnectionCreated != 0);
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
                return result;
            }
            set
            {
                try
                {
                    v()->m_ConnectionCreated = (byte)(value ? 1 : 0);
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
        }

        public bool StateWasConnected
        {
            get
            {
                bool result;
                try
                {
                    result = (v()->m_StateWasConnected != 0);
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
                return result;
            }
            set
            {
                try
                {
                    v()->m_StateWasConnected = (byte)(value ? 1 : 0);
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// A list of protection features, with no setter; changes, if any, go through the returned
        /// list.
        /// </summary>
        public IList<ProtectionFeature> Features
        {
            get
            {
                try
                {
                    // A new list wrapper is created on each get. It receives this record's holder
                    // and the address of the embedded list field, not a copy of the elements.
                    return new eka_types_ce_vc_std_list_ksde_ProtectionFeature(new StructHolderFieldReference(m_holder, &v()->m_Features));
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Wraps the record stored in the given holder and passes the same id that the
        /// NativeStructInfo attribute declares.
        /// </summary>
        internal unsafe ConnectionInfo(IStructHolder holder)
            : base(holder, 940542296u)
        {
        }

        /// <summary>
        /// Wraps a record at an explicit address together with an owning holder. This is the form
        /// nested fields use, as RequestParams further down shows for its own type.
        /// </summary>
        internal unsafe ConnectionInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 940542296u)
        {
        }

        /// <summary>
        /// The protected forms take the id as a parameter, so a derived wrapper can pass its own id
        /// instead of this type's.
        /// </summary>
        protected unsafe ConnectionInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ConnectionInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// The pointer is fetched on each call and never cached, so each property reads whatever
        /// the holder currently returns. Callers must keep this object alive while they use the
        /// pointer, which is why the KeepAlive calls exist.
        /// </summary>
        internal unsafe ksde.ConnectionInfo* v()
        {
            return (ksde.ConnectionInfo*)m_holder.GetValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The as cast accepts ConnectionInfo and any type derived from it; an object of any
            // other type makes Equals return false.
            ConnectionInfo connectionInfo = obj as ConnectionInfo;
            if (connectionInfo == null)
            {
                return false;
            }
            bool result;
            try
            {
                // The scalar members are checked first. The first mismatch sets false and skips
                // every later read, including the string copies.
                if (State != connectionInfo.State || Reason != connectionInfo.Reason || VpnProtocol != connectionInfo.VpnProtocol || ActionReason != connectionInfo.ActionReason)
                {
                    result = false;
                }
                else
                {
                                string location = connectionInfo.Location;
                    // Uses the string == operator, which compares the copied texts ordinally,
                    // character by character.
                    if (!(Location == location))
                    {
                        result = false;
                    }
                    else
                    {
                                        Option<string> proxyLocation = ProxyLocation;
                        Option<string> other = connectionInfo.ProxyLocation;
                        // Option's own Equals decides here, so whether the field is set or unset
                        // is part of the comparison.
                        if (!proxyLocation.Equals(other))
                        {
                            result = false;
                        }
                        else
                        {
                                            Option<string> profile = Profile;
                            Option<string> other2 = connectionInfo.Profile;
                            if (!profile.Equals(other2))
                            {
                                result = false;
                            }
                            else
                            {
                                                Option<string> dnsServer = DnsServer;
                                Option<string> other3 = connectionInfo.DnsServer;
                                // DnsServer and the six flags are checked in one condition, and ||
                                // stops at the first difference found.
                                if (!dnsServer.Equals(other3) || IsOptimalLocation != connectionInfo.IsOptimalLocation || IsOptimalProxyLocation != connectionInfo.IsOptimalProxyLocation || TrafficLeakPreventionMode != connectionInfo.TrafficLeakPreventionMode || SplitTunnelingMode != connectionInfo.SplitTunnelingMode || ConnectionCreated != connectionInfo.ConnectionCreated || StateWasConnected != connectionInfo.StateWasConnected)
                                {
                                    result = false;
                                }
                                else
                                {
                                                    IList<ProtectionFeature> features = connectionInfo.Features;
                                    // SequenceEqual compares the features pairwise in order using
                                    // each element's Equals. Lists of different length are
                                    // unequal, and so are the same items in another order, for
                                    // example [A, B] against [B, A].
                                    result = Features.SequenceEqual(features);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                GC.KeepAlive(this);
                // The other object is kept alive too, because its native memory is read through
                // its properties above.
                GC.KeepAlive(obj);
            }
            return result;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    /// <summary>
    /// Has one string field and no setters, so managed code can only read it.
    /// </summary>
    [NativeStructInfo(Id = 3365749114u)]
    public unsafe class StateExtraInformation : EkaStruct, IUnknownStruct
    {
        public string EndOfLifeUrl
        {
            get
            {
                // Copied fresh on each get, the same way as ConnectionInfo.Location.
                string result = new string(NativeTypes.StringData(&v()->m_EndOfLifeUrl));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        internal StateExtraInformation(IStructHolder holder)
            : base(holder, 3365749114u)
        {
        }

        internal StateExtraInformation(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3365749114u)
        {
        }

        protected StateExtraInformation(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected StateExtraInformation(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal vpn_client.StateExtraInformation* v()
        {
            return (vpn_client.StateExtraInformation*)m_holder.GetValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            StateExtraInformation stateExtraInformation = obj as StateExtraInformation;
            if (stateExtraInformation == null)
            {
                return false;
            }
            bool result;
            try
            {
                string endOfLifeUrl = stateExtraInformation.EndOfLifeUrl;
                // Equality rests on the URL alone, compared ordinally, so two instances with the
                // same text are equal whichever holders back them.
                result = (EndOfLifeUrl == endOfLifeUrl);
            }
            finally
            {
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
            }
            return result;
        }
    }

    [NativeStructInfo(Id = 3989525184u)]
    public unsafe partial class VpnConnectionEvent : EkaStruct, IUnknownStruct
    {
        internal VpnConnectionEvent(IStructHolder holder)
            : base(holder, 3989525184u)
        {
        }

        internal VpnConnectionEvent(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3989525184u)
        {
        }

        protected VpnConnectionEvent(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected VpnConnectionEvent(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal vpn_client.VpnConnectionEvent* v()
        {
            return (vpn_client.VpnConnectionEvent*)m_holder.GetValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            VpnConnectionEvent vpnConnectionEvent = obj as VpnConnectionEvent;
            if (vpnConnectionEvent == null)
            {
                return false;
            }
            bool result;
            try
            {
                // Only EventCode decides equality between two events.
                result = (EventCode == vpnConnectionEvent.EventCode);
            }
            finally
            {
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
            }
            return result;
        }
    }

    [NativeStructInfo(Id = 2215733730u)]
    public unsafe partial class VpnKnownProblemsRequestParams : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Optional string read: IsEmpty is checked before OptionalValue is unwrapped, and an unset
        /// field gives None.
        /// </summary>
        public Option<string> UserCountry
        {
            get
            {
                Option<string> result;
                try
                {
                    result = (NativeTypes.IsEmpty(&v()->m_UserCountry) ? Option.None<string>() : Option.Some(new string(NativeTypes.StringData(NativeTypes.OptionalValue(&v()->m_UserCountry)))));
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
                return result;
            }
        }

        /// <summary>
        /// Same optional pattern as UserCountry, and likewise read-only.
        /// </summary>
        public Option<string> VpnNodeCountry
        {
            get
            {
                Option<string> result;
                try
                {
                    result = (NativeTypes.IsEmpty(&v()->m_VpnNodeCountry) ? Option.None<string>() : Option.Some(new string(NativeTypes.StringData(NativeTypes.OptionalValue(&v()->m_VpnNodeCountry)))));
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
                return result;
            }
        }

        public Option<string> VpnNodeCity
        {
            get
            {
                Option<string> result;
                try
                {
                    result = (NativeTypes.IsEmpty(&v()->m_VpnNodeCity) ? Option.None<string>() : Option.Some(new string(NativeTypes.StringData(NativeTypes.OptionalValue(&v()->m_VpnNodeCity)))));
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
                return result;
            }
        }

        /// <summary>
        /// Read as a nullable value. Unlike the string fields, no IsEmpty check appears here, and
        /// the conversion is left to NativeTypes.ToNullable.
        /// </summary>
        public VpnProvider? VpnProvider
        {
            get
            {
                VpnProvider? result = NativeTypes.ToNullable(&v()->m_VpnProvider);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        internal VpnKnownProblemsRequestParams(IStructHolder holder)
            : base(holder, 2215733730u)
        {
        }

        internal VpnKnownProblemsRequestParams(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2215733730u)
        {
        }

        protected VpnKnownProblemsRequestParams(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected VpnKnownProblemsRequestParams(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal vpn_client.VpnKnownProblemsRequestParams* v()
        {
            return (vpn_client.VpnKnownProblemsRequestParams*)m_holder.GetValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            VpnKnownProblemsRequestParams vpnKnownProblemsRequestParams = obj as VpnKnownProblemsRequestParams;
            if (vpnKnownProblemsRequestParams == null)
            {
                return false;
            }
            bool result;
            try
            {
                // Six members are compared in a fixed order: three optional strings, VpnProtocol,
                // LicenseMode and VpnProvider. An earlier mismatch skips the later reads.
                if (!UserCountry.Equals(vpnKnownProblemsRequestParams.UserCountry))
                {
                    result = false;
                }
                else if (!VpnNodeCountry.Equals(vpnKnownProblemsRequestParams.VpnNodeCountry))
                {
                    result = false;
                }
                else if (!VpnNodeCity.Equals(vpnKnownProblemsRequestParams.VpnNodeCity))
                {
                    result = false;
                }
                else if (VpnProtocol != vpnKnownProblemsRequestParams.VpnProtocol)
                {
                    result = false;
                }
                else if (LicenseMode != vpnKnownProblemsRequestParams.LicenseMode)
                {
                    result = false;
                }
                else
                {
                    VpnProvider? vpnProvider = VpnProvider;
                    VpnProvider? vpnProvider2 = vpnKnownProblemsRequestParams.VpnProvider;
                    // Nullable Equals treats two nulls as equal and a null against a value as
                    // unequal; otherwise it compares the underlying values.
                    result = vpnProvider.Equals(vpnProvider2);
                }
            }
            finally
            {
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
            }
            return result;
        }
    }

    [NativeStructInfo(Id = 71881649u)]
    public unsafe partial class ReconnectAttemptInformation : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// An unsigned 64-bit counter, copied as it is in both directions with no range check.
        /// </summary>
        public ulong ReconnectAttemptNumber
        {
            get
            {
                ulong result = v()->m_ReconnectAttemptNumber;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                v()->m_ReconnectAttemptNumber = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public VpnKnownProblemsRequestParams RequestParams
        {
            get
            {
                // The returned wrapper is built from the address of the embedded field and this
                // record's holder, not from a copy of the parameters.
                VpnKnownProblemsRequestParams result = new VpnKnownProblemsRequestParams(m_holder, &v()->m_RequestParams);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // A null value throws NullReferenceException here, before anything is written.
                vpn_client.VpnKnownProblemsRequestParams* source = value.v();
                // NativeTypes.Assign writes the source record into the embedded field. The value
                // must stay alive until this returns, which the KeepAlive on value below ensures.
                NativeTypes.Assign(&v()->m_RequestParams, source);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        internal ReconnectAttemptInformation(IStructHolder holder)
            : base(holder, 71881649u)
        {
        }

        internal ReconnectAttemptInformation(IStructHolder owner, void* pointer)
            : base(owner, pointer, 71881649u)
        {
        }

        protected ReconnectAttemptInformation(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ReconnectAttemptInformation(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal vpn_client.ReconnectAttemptInformation* v()
        {
            return (vpn_client.ReconnectAttemptInformation*)m_holder.GetValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ReconnectAttemptInformation reconnectAttemptInformation = obj as ReconnectAttemptInformation;
            if (reconnectAttemptInformation == null)
            {
                return false;
            }
            bool result;
            try
            {
                // The counter and the reason are compared first because they are cheap scalar
                // reads.
                if (ReconnectAttemptNumber != reconnectAttemptInformation.ReconnectAttemptNumber || ReconnectAttemptReason != reconnectAttemptInformation.ReconnectAttemptReason)
                {
                    result = false;
                }
                else
                {
                                VpnKnownProblemsRequestParams requestParams = RequestParams;
                    VpnKnownProblemsRequestParams other = reconnectAttemptInformation.RequestParams;
                    // Delegates to VpnKnownProblemsRequestParams.Equals, so two attempts match
                    // only if all six parameter members match as well.
                    result = requestParams.Equals(other);
                }
            }
            finally
            {
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
            }
            return result;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// A read-only product description made of five strings. The class is not partial, so Equals
    /// covers every member it has.
    /// </summary>
    [NativeStructInfo(Id = 3149962305u)]
    public unsafe class BaseProductInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Like the other four strings here, this one is copied into a new managed string on every
        /// get.
        /// </summary>
        public string ProductType
        {
            get
            {
                string result = new string(NativeTypes.StringData(&v()->m_ProductType));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public string Localization
        {
            get
            {
                string result = new string(NativeTypes.StringData(&v()->m_Localization));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public string InstallPath
        {
            get
            {
                string result = new string(NativeTypes.StringData(&v()->m_InstallPath));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public string ProductGuid
        {
            get
            {
                string result = new string(NativeTypes.StringData(&v()->m_ProductGuid));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public string RegistryRoot
        {
            get
            {
                string result = new string(NativeTypes.StringData(&v()->m_RegistryRoot));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        // A new native record, which 055's CompatibleBaseProductControllerWrapper makes before GetInfo fills it.
        public BaseProductInfo() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(3149962305u))
        {
        }

        /// <summary>
        /// Wraps a record that the given holder already stores, tagged with this type's id.
        /// </summary>
        internal unsafe BaseProductInfo(IStructHolder holder)
    : base(holder, 3149962305u)
        {
        }

        /// <summary>
        /// Wraps a record at a given address, with an owning holder for the memory around it.
        /// </summary>
        internal unsafe BaseProductInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3149962305u)
        {
        }

        protected unsafe BaseProductInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected BaseProductInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.BaseProductInfo* v()
        {
            return (bl.BaseProductInfo*)m_holder.GetValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            BaseProductInfo baseProductInfo = obj as BaseProductInfo;
            if (baseProductInfo == null)
            {
                return false;
            }
            bool result;
            try
            {
                // Ordinal comparisons run in declaration order. Each property get copies a native
                // string, so an early mismatch saves the later copies.
                if (!(ProductType == baseProductInfo.ProductType))
                {
                    result = false;
                }
                else if (!(Localization == baseProductInfo.Localization))
                {
                    result = false;
                }
                else if (!(InstallPath == baseProductInfo.InstallPath))
                {
                    result = false;
                }
                else if (!(ProductGuid == baseProductInfo.ProductGuid))
                {
                    result = false;
                }
                else
                {
                                    // Reached only when the first four strings match, so
                                    // RegistryRoot alone decides the result here.
                                    result = (RegistryRoot == baseProductInfo.RegistryRoot);
                }
            }
            finally
            {
                GC.KeepAlive(this);
                // Keeps the compared object alive until its five strings have been read.
                GC.KeepAlive(obj);
            }
            return result;
        }
    }
}
