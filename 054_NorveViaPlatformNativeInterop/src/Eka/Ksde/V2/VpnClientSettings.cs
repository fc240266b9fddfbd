/*
 * Exposes a native VPN settings record as managed properties, reading and writing its fields
 * directly through the pointer that m_holder.GetValue() returns. Scalar fields sit at fixed byte
 * offsets. Nested records and the FavoriteLocations list come back as new wrapper objects, each
 * built over this holder and the address of its field inside the record. Setters for nested
 * records hand both native addresses to native helper calls instead of assigning fields. Equals
 * compares every field in declaration order and stops at the first mismatch.
 */
using System;
using System.Linq;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace NorveVia.Platform.NativeInterop.Eka.Ksde.V2
{
    // =================================================
    // VPN settings.
    // ksde::VPN_CLIENT_SETTINGS
    // 3138392890u
    // =================================================
    [NativeStructInfo(Id=3138392890u)]
    public partial class VpnClientSettings: NorveVia.Platform.NativeInterop.Details.EkaStruct,NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// A new native record of these settings (its NativeStructInfo id), as the settings
        /// manager base creates its settings object before reading the service's settings into it.
        /// </summary>
        public VpnClientSettings() { }

        /// <summary>
        /// Constructor for v1 structure allocated by EVA. Don't use it directly!
        /// </summary>
        /// <param name="holder">Struct holder.</param>
        internal VpnClientSettings(IStructHolder holder): base(holder, 3138392890u) { }

        /// <summary>
        /// Constructor for v2 structure allocated by EVA. Don't use it directly!
        /// </summary>
        /// <param name="owner">Struct holder of the parent structure.</param>
        /// <param name="pointer">Pointer to the structure in the memory.</param>
        unsafe internal VpnClientSettings(IStructHolder owner, void * pointer): base(owner, pointer, 3138392890u) { }

        /// <summary>
        /// Protected so a derived type can pass its own struct id while still pointing at memory
        /// owned by a parent holder.
        /// </summary>
        unsafe protected VpnClientSettings(IStructHolder owner, void * pointer, uint id): base(owner, pointer, id) { }

        /// <summary>
        /// Same as the v1 constructor above, but the derived type supplies the id instead of this
        /// type's id.
        /// </summary>
        protected VpnClientSettings(IStructHolder holder, uint id): base(holder, id) { }

        /// <summary>
        /// Typed view of the whole record; the nested-field getters repeat this cast locally to
        /// take field addresses by name rather than by offset.
        /// </summary>
        unsafe internal global::ksde.v2.VpnClientSettings * v()
        {
            return (global::ksde.v2.VpnClientSettings *)this.m_holder.GetValue();
        }

        /// <summary>
        /// Automatic start.
        /// </summary>
        public unsafe bool AutoStart{
            // U1 marshals the result as a single byte, matching the one-byte native bool read
            // below.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // AutoStart is the byte at offset 0; comparing with false turns any nonzero byte
                // into true.
                var tmp_value = (*(bool *)this.m_holder.GetValue())!=false;
                // keep owner alive
                GC.KeepAlive(this);
                // Keeps the wrapper reachable until after the raw pointer has been read, so its
                // holder cannot be collected while the native memory is still in use.
                GC.KeepAlive(this);
                return tmp_value;
            }
            // The setter stores the managed bool as one byte at offset 0, the byte the getter
            // reads.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool *)this.m_holder.GetValue() = value;
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// UseKsn
        /// </summary>
        public unsafe bool UseKsn{
            // Same one-byte marshalling as AutoStart.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // UseKsn is the byte right after AutoStart, at offset 1; any nonzero value reads
                // as true.
                var tmp_value = (*(bool *)((byte *)this.m_holder.GetValue()+1))!=false;
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return tmp_value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool *)((byte *)this.m_holder.GetValue()+1) = value;
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// What needs to be done when starting VPN.
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Ksde.AdaptiveAction StartupAction{
            // No setter, so the action can only be changed through the returned object.
            get
            {
                var localHolder_ = (global::ksde.v2.VpnClientSettings *)this.m_holder.GetValue();
                // Each read builds a new AdaptiveAction over this holder and the StartupAction
                // field's address, so two reads give two distinct wrapper objects.
                var tmp_value = new global::NorveVia.Platform.NativeInterop.Eka.Ksde.AdaptiveAction(this.m_holder, (void *)(&((*localHolder_).StartupAction)));
                // keep owner alive
                GC.KeepAlive(this);
                return tmp_value;
            }
        }

        /// <summary>
        /// WifiGeneralSettings
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Ksde.WiFiNetworkGeneralSettings WifiGeneralSettings{
            // Each read returns a new wrapper over the same field rather than a cached instance.
            get
            {
                var localHolder_ = (global::ksde.v2.VpnClientSettings *)this.m_holder.GetValue();
                // The wrapper gets this object's holder plus the field address taken from the
                // typed struct.
                var tmp_value = new global::NorveVia.Platform.NativeInterop.Eka.Ksde.WiFiNetworkGeneralSettings(this.m_holder, (void *)(&((*localHolder_).WifiGeneralSettings)));
                // keep owner alive
                GC.KeepAlive(this);
                return tmp_value;
            }
            set
            {
                // Native address of the source record, taken from the value's own holder; value
                // must not be null, or this line throws.
                var tmp_value = value.m_holder.GetValue();
                // Destination is this record's WifiGeneralSettings field at byte 44; both pointers
                // go to the native call instead of a field-by-field assignment.
                Module1.gje((global::ksde.WiFiNetworkGeneralSettings *)((byte *)this.m_holder.GetValue()+44), (global::ksde.WiFiNetworkGeneralSettings *)tmp_value);
                // keep owner alive
                GC.KeepAlive(this);
                // Keeps the source wrapper reachable until the native call has finished with its
                // pointer.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// DashboardLocation
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Ksde.SettingsLocation DashboardLocation{
            // Like WifiGeneralSettings, each read makes a new wrapper over the embedded field.
            get
            {
                var localHolder_ = (global::ksde.v2.VpnClientSettings *)this.m_holder.GetValue();
                var tmp_value = new global::NorveVia.Platform.NativeInterop.Eka.Ksde.SettingsLocation(this.m_holder, (void *)(&((*localHolder_).DashboardLocation)));
                // keep owner alive
                GC.KeepAlive(this);
                return tmp_value;
            }
            set
            {
                var tmp_value = value.m_holder.GetValue();
                // DashboardLocation lives at byte 120 of this record; the source value's native
                // address is passed as the second argument.
                Module1.gjf((global::ksde.SettingsLocation *)((byte *)this.m_holder.GetValue()+120), (global::ksde.SettingsLocation *)tmp_value);
                // keep owner alive
                GC.KeepAlive(this);
                // The source must stay alive through the native call, since only its raw pointer
                // was passed.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// FavoriteLocations
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Ksde.SettingsLocation> FavoriteLocations{
            // Read-only property, but the returned list is built over the field itself, so it can
            // be used to change the stored locations.
            get
            {
                var localHolder_ = (global::ksde.v2.VpnClientSettings *)this.m_holder.GetValue();
                // The list is built over a StructHolderFieldReference that pairs this holder with
                // the address of the FavoriteLocations field.
                var tmp_value = new NorveVia.Platform.NativeInterop.Details.SettingsLocationVector(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(this.m_holder, (void *)(&((*localHolder_).FavoriteLocations))));
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return tmp_value;
            }
        }

        /// <summary>
        /// PreventTrafficLeakage
        /// </summary>
        public unsafe bool PreventTrafficLeakage{
            // Same one-byte marshalling as the other bool fields.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // PreventTrafficLeakage is the byte at offset 276; nonzero reads as true.
                var tmp_value = (*(bool *)((byte *)this.m_holder.GetValue()+276))!=false;
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return tmp_value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool *)((byte *)this.m_holder.GetValue()+276) = value;
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// SplitTunnelingSettings
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.SplitTunnelingSettings SplitTunnelingSettings{
            // Returns the wrapper type from the Eka namespace, which exposes Enabled and Value
            // over the native field.
            get
            {
                var localHolder_ = (global::ksde.v2.VpnClientSettings *)this.m_holder.GetValue();
                // The field address is cast to the native type that the SplitTunnelingSettings
                // wrapper's constructor requires.
                var tmp_value = new global::NorveVia.Platform.NativeInterop.Eka.SplitTunnelingSettings(this.m_holder, (eka.nw *)(&((*localHolder_).SplitTunnelingSettings)));
                // keep owner alive
                GC.KeepAlive(this);
                return tmp_value;
            }
        }

        /// <summary>
        /// DnsServer
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.DnsServer DnsServer{
            // No setter; the DNS fields are changed through the returned DnsServer wrapper's own
            // setters.
            get
            {
                var localHolder_ = (global::ksde.v2.VpnClientSettings *)this.m_holder.GetValue();
                // Like SplitTunnelingSettings, the field address is cast to the pointer type that
                // this wrapper's constructor takes.
                var tmp_value = new global::NorveVia.Platform.NativeInterop.Eka.DnsServer(this.m_holder, (eka.nx *)(&((*localHolder_).DnsServer)));
                // keep owner alive
                GC.KeepAlive(this);
                return tmp_value;
            }
        }

        /// <summary>
        /// NotificationSettings
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Ksde.NotificationSettings NotificationSettings{
            // Read-only; its three day counts can be changed through the returned wrapper's
            // setters.
            get
            {
                var localHolder_ = (global::ksde.v2.VpnClientSettings *)this.m_holder.GetValue();
                // The returned wrapper reads its three day counts from offsets 0, 4 and 8 of this
                // field.
                var tmp_value = new global::NorveVia.Platform.NativeInterop.Eka.Ksde.NotificationSettings(this.m_holder, (void *)(&((*localHolder_).NotificationSettings)));
                // keep owner alive
                GC.KeepAlive(this);
                return tmp_value;
            }
        }

        /// <summary>
        /// VpnProtocol: a four-byte value at offset 368, just before UseAntiTracking.
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProtocol VpnProtocol{
            // The getter returns whatever four-byte value is stored, including values with no
            // named member in VpnProtocol.
            get
            {
                var tmp_value = *(global::NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProtocol *)((byte *)this.m_holder.GetValue()+368);
                // keep owner alive
                GC.KeepAlive(this);
                return tmp_value;
            }
            // Stores the enum as is, with no check that the value is a defined member.
            set
            {
                *(global::NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProtocol *)((byte *)this.m_holder.GetValue()+368) = value;
                // keep owner alive
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// UseAntiTracking
        /// </summary>
        public unsafe bool UseAntiTracking{
            // One-byte marshalling, as for the other flags.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // UseAntiTracking is the byte at offset 372, directly after the four-byte
                // VpnProtocol.
                var tmp_value = (*(bool *)((byte *)this.m_holder.GetValue()+372))!=false;
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return tmp_value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool *)((byte *)this.m_holder.GetValue()+372) = value;
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// UseAntiBanner
        /// </summary>
        public unsafe bool UseAntiBanner{
            // One-byte marshalling, as for the other flags.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // UseAntiBanner is the next byte, at 373.
                var tmp_value = (*(bool *)((byte *)this.m_holder.GetValue()+373))!=false;
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return tmp_value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool *)((byte *)this.m_holder.GetValue()+373) = value;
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
            // A null argument is never equal.
            if(obj == null)
            {
                return false;
            }
            // The `as` cast lets an instance of a derived type match as well; any other type
            // returns false.
            var other = obj as VpnClientSettings;
            if(other == null)
            {
                return false;
            }
            var thisValue = this;
            var otherValue = (VpnClientSettings)other;
            // Comparison short-circuits in field order. For example, if AutoStart differs, no
            // nested wrapper is ever created.
            bool result =
            (thisValue.AutoStart==otherValue.AutoStart)
            && (thisValue.UseKsn==otherValue.UseKsn)
            && (thisValue.StartupAction.Equals(otherValue.StartupAction))
            && (thisValue.WifiGeneralSettings.Equals(otherValue.WifiGeneralSettings))
            && (thisValue.DashboardLocation.Equals(otherValue.DashboardLocation))
            && (thisValue.FavoriteLocations.SequenceEqual(otherValue.FavoriteLocations))
            && (thisValue.PreventTrafficLeakage==otherValue.PreventTrafficLeakage)
            && (thisValue.SplitTunnelingSettings.Equals(otherValue.SplitTunnelingSettings))
            && (thisValue.DnsServer.Equals(otherValue.DnsServer))
            && (thisValue.NotificationSettings.Equals(otherValue.NotificationSettings))
            && (thisValue.VpnProtocol==otherValue.VpnProtocol)
            && (thisValue.UseAntiTracking==otherValue.UseAntiTracking)
            && (thisValue.UseAntiBanner==otherValue.UseAntiBanner);
            // keep owner alive
            GC.KeepAlive(this);
            // Keeps both wrappers reachable until all the native reads above have finished.
            GC.KeepAlive(obj);
            // GetHashCode is not overridden here, so equal settings objects are not guaranteed to
            // share a hash code.
            return result;
        }
    }
}
