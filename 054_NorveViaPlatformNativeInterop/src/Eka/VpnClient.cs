using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.V2;
using NorveVia.UI.Framework.Eka;
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka
{
    #region SplitTunnelingSettings structure.

    /// <summary>
    /// Wrapper over a native eka.nw field inside a parent structure; it holds a field reference,
    /// not its own copy.
    /// </summary>
    public class SplitTunnelingSettings
    {
        private IStructHolder m_holder;

        /// <summary>
        /// The field reference keeps the parent holder reachable, so the pointer stays valid for
        /// the lifetime of this wrapper.
        /// </summary>
        unsafe internal SplitTunnelingSettings(IStructHolder holder, eka.nw* pointer)
        {
            // create holder to access field
            this.m_holder = new StructHolderFieldReference(holder, pointer);
        }

        /// <summary>
        /// Raw address of the wrapped field, for internal code that passes it on to native calls.
        /// </summary>
        unsafe internal void* NativeValue
        {
            get
            {
                return m_holder.GetValue();
            }
        }

        /// <summary>
        /// Use Split Tunneling
        /// </summary>
        public unsafe bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                // Enabled is read through a native accessor rather than at a fixed offset, because
                // the layout of eka.nw is not described here.
                var tmp_value = Module1.jtl((eka.nw*)m_holder.GetValue());
                // keep owner alive
                GC.KeepAlive(this);
                return tmp_value;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                // Setting Enabled leaves the current Value contents in place.
                Module1.jph((eka.nw*)m_holder.GetValue(), value);
                // keep owner alive
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Value
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Ksde.SplitTunnelingSettings Value
        {
            // Returns a wrapper over the value stored inside the eka.nw field, which may be read
            // even when Enabled is false.
            get
            {
                var localHolder_ = (eka.nw*)m_holder.GetValue();
                // The child wrapper reuses this field reference as its owner, so the parent memory
                // outlives the returned object.
                var tmp_value = new global::NorveVia.Platform.NativeInterop.Eka.Ksde.SplitTunnelingSettings(this.m_holder, (void*)Module1.jtm((eka.nw*)(localHolder_)));
                // keep owner alive
                GC.KeepAlive(this);
                return tmp_value;
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns><b>true </b>if the specified object  is equal to the current object; otherwise, false.</returns>
        /// <param name="obj">The object to compare with the current object.</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }
            var other = obj as SplitTunnelingSettings;
            if(other == null)
            {
                return false;
            }
            var thisValue = this;
            var otherValue = (SplitTunnelingSettings)other;
            // Object.Equals treats two null values as equal and calls Value.Equals otherwise.
            bool result =
                (thisValue.Enabled==otherValue.Enabled)
                && (global::System.Object.Equals(thisValue.Value, otherValue.Value));
            // Unlike the generated structs, this class does not call GC.KeepAlive here; its
            // m_holder reference is used to keep the memory alive.
            return result;
        }

        unsafe private eka.nw* V()
        {
            return (global::eka.nw*)this.m_holder.GetValue();
        }
    }
    #endregion

    #region DnsServer structure.

    /// <summary>
    /// Wrapper over a native eka.nx field that holds a DNS server enabled flag and an address
    /// string.
    /// </summary>
    public class DnsServer
    {
        private IStructHolder m_holder;

        /// <summary>
        /// The field reference keeps the parent holder reachable for as long as this wrapper
        /// exists.
        /// </summary>
        unsafe internal DnsServer(IStructHolder holder, eka.nx* pointer)
        {
            // create holder to access field
            this.m_holder = new StructHolderFieldReference(holder, pointer);
        }

        unsafe internal void* NativeValue
        {
            get
            {
                return m_holder.GetValue();
            }
        }

        /// <summary>
        /// Enabled
        /// </summary>
        public unsafe bool Enabled
        {
            // The flag is read through a native accessor, not at a fixed offset.
            [return: MarshalAs(UnmanagedType.U1)] get
            {
                var tmp_value = Module1.jti((eka.nx*)m_holder.GetValue());
                // keep owner alive
                GC.KeepAlive(this);
                return tmp_value;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                // Setting Enabled does not clear the stored server string.
                Module1.jpg((eka.nx*)m_holder.GetValue(), value);
                // keep owner alive
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Value
        /// </summary>
        public unsafe string Value
        {
            // Each read builds a new managed string from the native text, so later native
            // changes are not reflected in earlier results.
            get
            {
                // jtk gets the inner text field and jar turns it into a character pointer; new
                // string copies up to the terminating null.
                var tmp_value = new string(Module1.jar(Module1.jtk((eka.nx*)m_holder.GetValue())));
                // keep owner alive
                GC.KeepAlive(this);
                return tmp_value;
            }
            set
            {
                // Writes the inner text field that the getter reads (jtk); Enabled is left as it is.
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)Module1.jtk((eka.nx*)m_holder.GetValue()), value);
                // keep owner alive
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns><b>true </b>if the specified object  is equal to the current object; otherwise, false.</returns>
        /// <param name="obj">The object to compare with the current object.</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }
            var other = obj as DnsServer;
            if(other == null)
            {
                return false;
            }
            var thisValue = this;
            var otherValue = (DnsServer)other;
            // Strings are compared by value, so equal text in different native buffers counts as
            // equal.
            bool result =
                (thisValue.Enabled==otherValue.Enabled)
                && (global::System.Object.Equals(thisValue.Value, otherValue.Value));
            return result;
        }

        unsafe private eka.nx* V()
        {
            return (global::eka.nx*)this.m_holder.GetValue();
        }
    }
    #endregion
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    #region event data type

    #region VpnEstablishedOnUserDefinedWiFiEventData structure

    // =================================================
    // EVENT STRUCT
    // VPN established on user defined WiFi network
    // ksde::VPN_ESTABLISHED_ON_USER_DEFINED_WIFI_EVENT_DATA
    // 1567607906u
    // =================================================
    [NativeStructInfo(Id=1567607906u)]
    public class VpnEstablishedOnUserDefinedWiFiEventData: EkaStruct,IUnknownStruct
    {
        /// <summary>
        /// Constructor for v1 structure allocated by EVA. Don't use it directly!
        /// </summary>
        /// <param name="holder">Struct holder.</param>
        internal VpnEstablishedOnUserDefinedWiFiEventData(IStructHolder holder): base(holder, 1567607906u) { }
    
        /// <summary>
        /// Constructor for v2 structure allocated by EVA. Don't use it directly!
        /// </summary>
        /// <param name="owner">Struct holder of the parent structure.</param>
        /// <param name="pointer">Pointer to the structure in the memory.</param>
        unsafe internal VpnEstablishedOnUserDefinedWiFiEventData(IStructHolder owner, void* pointer): base(owner, pointer, 1567607906u) { }

        unsafe protected VpnEstablishedOnUserDefinedWiFiEventData(IStructHolder owner, void* pointer, uint id): base(owner, pointer, id) { }

        protected VpnEstablishedOnUserDefinedWiFiEventData(IStructHolder holder, uint id): base(holder, id) { }

        unsafe internal global::ksde.VpnEstablishedOnUserDefinedWiFiEventData* v()
        {
            return (global::ksde.VpnEstablishedOnUserDefinedWiFiEventData*)this.m_holder.GetValue();
        }

        /// <summary>
        /// NetworkName
        /// </summary>
        public unsafe string NetworkName{
            get
            {
                // NetworkName is at offset 0 and is read with jao, which differs from the jar call
                // used for the Location fields.
                var tmp_value = new string(Module1.jao((global::eka.types.cg*)this.m_holder.GetValue()));
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return tmp_value;
            }
        }

        /// <summary>
        /// Location
        /// </summary>
        public unsafe string Location{
            get
            {
                // Location starts at offset 32, directly after the network-name field.
                var tmp_value = new string(Module1.jar((global::eka.types.ce*)((byte*)this.m_holder.GetValue()+32)));
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                // Each read makes a new managed string, so repeated reads allocate each time.
                return tmp_value;
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns><b>true </b>if the specified object  is equal to the current object; otherwise, false.</returns>
        /// <param name="obj">The object to compare with the current object.</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }
            var other = obj as VpnEstablishedOnUserDefinedWiFiEventData;
            if(other == null)
            {
                return false;
            }
            var thisValue = this;
            var otherValue = (VpnEstablishedOnUserDefinedWiFiEventData)other;
            // String == compares text by value, and is ordinal.
            bool result =
                (thisValue.NetworkName==otherValue.NetworkName)
                && (thisValue.Location==otherValue.Location);
            // keep owner alive
            GC.KeepAlive(this);
            // Keeps the other event alive until its strings have been copied.
            GC.KeepAlive(obj);
            return result;
        }
    }
    #endregion

    #region VpnEstablishedOnInsecureWiFiEventData structure

    // =================================================
    // EVENT STRUCT
    // VPN established on insecure WiFi network
    // ksde::VPN_ESTABLISHED_ON_INSECURE_WIFI_EVENT_DATA
    // 185268440u
    // =================================================
    [NativeStructInfo(Id=185268440u)]
    public class VpnEstablishedOnInsecureWiFiEventData: EkaStruct,IUnknownStruct
    {
        /// <summary>
        /// Constructor for v1 structure allocated by EVA. Don't use it directly!
        /// </summary>
        /// <param name="holder">Struct holder.</param>
        internal VpnEstablishedOnInsecureWiFiEventData(IStructHolder holder): base(holder, 185268440u) { }
    
        /// <summary>
        /// Constructor for v2 structure allocated by EVA. Don't use it directly!
        /// </summary>
        /// <param name="owner">Struct holder of the parent structure.</param>
        /// <param name="pointer">Pointer to the structure in the memory.</param>
        unsafe internal VpnEstablishedOnInsecureWiFiEventData(IStructHolder owner, void* pointer): base(owner, pointer, 185268440u) { }

        unsafe protected VpnEstablishedOnInsecureWiFiEventData(IStructHolder owner, void* pointer, uint id): base(owner, pointer, id) { }

        protected VpnEstablishedOnInsecureWiFiEventData(IStructHolder holder, uint id): base(holder, id) { }

        unsafe internal global::ksde.VpnEstablishedOnInsecureWiFiEventData* v()
        {
            return (global::ksde.VpnEstablishedOnInsecureWiFiEventData*)this.m_holder.GetValue();
        }

        /// <summary>
        /// NetworkName
        /// </summary>
        public unsafe string NetworkName{
            get
            {
                // Same layout as the user-defined Wi-Fi event: network name at offset 0, location
                // at offset 32.
                var tmp_value = new string(Module1.jao((global::eka.types.cg*)this.m_holder.GetValue()));
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return tmp_value;
            }
        }

        /// <summary>
        /// Location
        /// </summary>
        public unsafe string Location{
            get
            {
                // Location at offset 32, as in the user-defined Wi-Fi event data.
                var tmp_value = new string(Module1.jar((global::eka.types.ce*)((byte*)this.m_holder.GetValue()+32)));
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return tmp_value;
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns><b>true </b>if the specified object  is equal to the current object; otherwise, false.</returns>
        /// <param name="obj">The object to compare with the current object.</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }
            var other = obj as VpnEstablishedOnInsecureWiFiEventData;
            if(other == null)
            {
                return false;
            }
            var thisValue = this;
            var otherValue = (VpnEstablishedOnInsecureWiFiEventData)other;
            bool result =
                (thisValue.NetworkName==otherValue.NetworkName)
                && (thisValue.Location==otherValue.Location);
            // keep owner alive
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
    #endregion

    #region DailyLimitResetEventData structure

    // =================================================
    // EVENT STRUCT
    // Daily limit reset on timer task
    // ksde::DAILY_LIMIT_RESET_EVENT_DATA
    // 1713035285u
    // =================================================
    [NativeStructInfo(Id=1713035285u)]
    public class DailyLimitResetEventData: EkaStruct,IUnknownStruct
    {
        /// <summary>
        /// Constructor for v1 structure allocated by EVA. Don't use it directly!
        /// </summary>
        /// <param name="holder">Struct holder.</param>
        internal DailyLimitResetEventData(IStructHolder holder): base(holder, 1713035285u) { }
    
        /// <summary>
        /// Constructor for v2 structure allocated by EVA. Don't use it directly!
        /// </summary>
        /// <param name="owner">Struct holder of the parent structure.</param>
        /// <param name="pointer">Pointer to the structure in the memory.</param>
        unsafe internal DailyLimitResetEventData(IStructHolder owner, void* pointer): base(owner, pointer, 1713035285u) { }

        unsafe protected DailyLimitResetEventData(IStructHolder owner, void* pointer, uint id): base(owner, pointer, id) { }

        protected DailyLimitResetEventData(IStructHolder holder, uint id): base(holder, id) { }

        unsafe internal global::ksde.DailyLimitResetEventData* v()
        {
            return (global::ksde.DailyLimitResetEventData*)this.m_holder.GetValue();
        }

        /// <summary>
        /// TrafficLimitBytes
        /// </summary>
        public unsafe ulong TrafficLimitBytes{
            get
            {
                // An 8-byte field at offset 0, read as signed and returned as ulong with the same
                // bits.
                var tmp_value = *(long*)this.m_holder.GetValue();
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                // Example: a stored -1 is returned as 18446744073709551615.
                return (ulong)tmp_value;
            }
            // The ulong is stored as a long with the same bits, so the full unsigned range
            // round-trips.
            set
            {
                *(long*)this.m_holder.GetValue() = (long)value;
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns><b>true </b>if the specified object  is equal to the current object; otherwise, false.</returns>
        /// <param name="obj">The object to compare with the current object.</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }
            var other = obj as DailyLimitResetEventData;
            if(other == null)
            {
                return false;
            }
            var thisValue = this;
            var otherValue = (DailyLimitResetEventData)other;
            bool result =
                (thisValue.TrafficLimitBytes==otherValue.TrafficLimitBytes);
            // keep owner alive
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
    #endregion

    #region VpnConnectionClosedEventData structure

    // =================================================
    // EVENT STRUCT
    // Vpn connection has been closed.
    // ksde::VPN_CONNECTION_CLOSED_EVENT_DATA
    // 3265703592u
    // =================================================
    [NativeStructInfo(Id=3265703592u)]
    public partial class VpnConnectionClosedEventData: EkaStruct,IUnknownStruct
    {
        /// <summary>
        /// Constructor for v1 structure allocated by EVA. Don't use it directly!
        /// </summary>
        /// <param name="holder">Struct holder.</param>
        internal VpnConnectionClosedEventData(IStructHolder holder): base(holder, 3265703592u) { }
    
        /// <summary>
        /// Constructor for v2 structure allocated by EVA. Don't use it directly!
        /// </summary>
        /// <param name="owner">Struct holder of the parent structure.</param>
        /// <param name="pointer">Pointer to the structure in the memory.</param>
        unsafe internal VpnConnectionClosedEventData(IStructHolder owner, void* pointer): base(owner, pointer, 3265703592u) { }

        unsafe protected VpnConnectionClosedEventData(IStructHolder owner, void* pointer, uint id): base(owner, pointer, id) { }

        protected VpnConnectionClosedEventData(IStructHolder holder, uint id): base(holder, id) { }

        unsafe internal global::ksde.VpnConnectionClosedEventData* v()
        {
            return (global::ksde.VpnConnectionClosedEventData*)this.m_holder.GetValue();
        }

        /// <summary>
        /// Location
        /// </summary>
        public unsafe string Location{
            get
            {
                // Location starts at offset 0 here, unlike the Wi-Fi events where it is at 32.
                var tmp_value = new string(Module1.jar((global::eka.types.ce*)this.m_holder.GetValue()));
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return tmp_value;
            }
        }

        /// <summary>
        /// IsTryingToReconnect
        /// </summary>
        public unsafe bool IsTryingToReconnect{
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A one-byte bool at offset 36, after the location field.
                var tmp_value = (*(bool*)((byte*)this.m_holder.GetValue()+36))!=false;
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return tmp_value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((byte*)this.m_holder.GetValue()+36) = value;
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns><b>true </b>if the specified object  is equal to the current object; otherwise, false.</returns>
        /// <param name="obj">The object to compare with the current object.</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }
            var other = obj as VpnConnectionClosedEventData;
            if(other == null)
            {
                return false;
            }
            var thisValue = this;
            var otherValue = (VpnConnectionClosedEventData)other;
            // Reason is not defined in this part of the partial class.
            bool result =
                (thisValue.Location==otherValue.Location)
                && (thisValue.Reason==otherValue.Reason)
                && (thisValue.IsTryingToReconnect==otherValue.IsTryingToReconnect);
            // keep owner alive
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
    #endregion

    #region CannotEstablishVpnConnectionEventData structure

    // =================================================
    // EVENT STRUCT
    // This event occy=urs when it is impossible to establish VPN connection manually or automatically.S
    // ksde::CANNOT_ESTABLISH_VPN_CONNECTION_EVENT_DATA
    // 2804815313u
    // =================================================
    [NativeStructInfo(Id=2804815313u)]
    public partial class CannotEstablishVpnConnectionEventData: EkaStruct,IUnknownStruct
    {
        /// <summary>
        /// Constructor for v1 structure allocated by EVA. Don't use it directly!
        /// </summary>
        /// <param name="holder">Struct holder.</param>
        internal CannotEstablishVpnConnectionEventData(IStructHolder holder): base(holder, 2804815313u) { }
    
        /// <summary>
        /// Constructor for v2 structure allocated by EVA. Don't use it directly!
        /// </summary>
        /// <param name="owner">Struct holder of the parent structure.</param>
        /// <param name="pointer">Pointer to the structure in the memory.</param>
        unsafe internal CannotEstablishVpnConnectionEventData(IStructHolder owner, void* pointer): base(owner, pointer, 2804815313u) { }

        unsafe protected CannotEstablishVpnConnectionEventData(IStructHolder owner, void* pointer, uint id): base(owner, pointer, id) { }

        protected CannotEstablishVpnConnectionEventData(IStructHolder holder, uint id): base(holder, id) { }

        unsafe internal global::ksde.CannotEstablishVpnConnectionEventData* v()
        {
            return (global::ksde.CannotEstablishVpnConnectionEventData*)this.m_holder.GetValue();
        }

        /// <summary>
        /// Location
        /// </summary>
        public unsafe string Location{
            get
            {
                // Location starts at offset 4, so the first 4 bytes hold another field.
                var tmp_value = new string(Module1.jar((global::eka.types.ce*)((byte*)this.m_holder.GetValue()+4)));
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return tmp_value;
            }
        }

        /// <summary>
        /// IsBuyRenewLicenseAllowed
        /// </summary>
        public unsafe bool IsBuyRenewLicenseAllowed{
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A one-byte bool at offset 36; SplitTunnelingMode follows it at 37.
                var tmp_value = (*(bool*)((byte*)this.m_holder.GetValue()+36))!=false;
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return tmp_value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((byte*)this.m_holder.GetValue()+36) = value;
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// SplitTunnelingMode
        /// </summary>
        public unsafe bool SplitTunnelingMode{
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Despite its name, this is a one-byte bool at offset 37, not an enum.
                var tmp_value = (*(bool*)((byte*)this.m_holder.GetValue()+37))!=false;
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return tmp_value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((byte*)this.m_holder.GetValue()+37) = value;
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns><b>true </b>if the specified object  is equal to the current object; otherwise, false.</returns>
        /// <param name="obj">The object to compare with the current object.</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }
            var other = obj as CannotEstablishVpnConnectionEventData;
            if(other == null)
            {
                return false;
            }
            var thisValue = this;
            var otherValue = (CannotEstablishVpnConnectionEventData)other;
            // Reason is defined in another part of this partial class.
            bool result =
                (thisValue.Reason==otherValue.Reason)
                && (thisValue.Location==otherValue.Location)
                && (thisValue.IsBuyRenewLicenseAllowed==otherValue.IsBuyRenewLicenseAllowed)
                && (thisValue.SplitTunnelingMode==otherValue.SplitTunnelingMode);
            // keep owner alive
            GC.KeepAlive(this);
            // Keeps the other event alive until all of its fields have been read.
            GC.KeepAlive(obj);
            return result;
        }
    }
    #endregion

    #endregion
}
