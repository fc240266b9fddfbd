// The fields of the remote VPN settings after Enabled, which its Equals compares and its callers read, each
// a policy view over its field as the generated wrappers make them: the node list, the user's addresses,
// the selected address, the switch and the timeout take the policy values that hold those values. The
// wrapper of the protocol's own enum policy is not in the code; that value is read as the unsigned
// number it is stored as (PolicyValuea211699a), which is all its one caller, Equals, needs. The native
// layout is inferred, not known: after the switch at offset 0 the fields follow in the order Equals
// names them, one 8-byte slot for a value policy and a 24-byte block for a text or list policy.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RaVpn
{
    public partial class Settings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a VpnProtocol
        {
            get
            {
                var native = (global::ksc_settings_compatibility.RaVpn.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a(m_holder, (void*)(&native->VpnProtocol));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue5cb218fb NgfwNodeAddresses
        {
            get
            {
                var native = (global::ksc_settings_compatibility.RaVpn.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue5cb218fb(m_holder, (void*)(&native->NgfwNodeAddresses));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue36e148c6 UserNgfwNodeAddresses
        {
            get
            {
                var native = (global::ksc_settings_compatibility.RaVpn.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue36e148c6(m_holder, (void*)(&native->UserNgfwNodeAddresses));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 SelectedAddress
        {
            get
            {
                var native = (global::ksc_settings_compatibility.RaVpn.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338(m_holder, (void*)(&native->SelectedAddress));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf IsAddressesAdditionByUserAllowed
        {
            get
            {
                var native = (global::ksc_settings_compatibility.RaVpn.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&native->IsAddressesAdditionByUserAllowed));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a Timeout
        {
            get
            {
                var native = (global::ksc_settings_compatibility.RaVpn.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a(m_holder, (void*)(&native->Timeout));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

namespace ksc_settings_compatibility.RaVpn
{
    public unsafe partial struct Settings
    {
        internal long Enabled;
        internal long VpnProtocol;
        internal fixed byte NgfwNodeAddresses[24];
        internal fixed byte UserNgfwNodeAddresses[24];
        internal fixed byte SelectedAddress[24];
        internal long IsAddressesAdditionByUserAllowed;
        internal long Timeout;
    }
}
