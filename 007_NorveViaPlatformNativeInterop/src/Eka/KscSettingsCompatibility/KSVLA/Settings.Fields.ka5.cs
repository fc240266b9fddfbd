// The fields of the virtual-infrastructure (KSVLA) settings after SvmDiscoveryMethod, which its Equals
// compares and its callers read, each a policy view over its field as the generated wrappers make them:
// the types are the policy values that hold each value its callers use (the address list, the address,
// login and tag texts, the port, the password bytes, the certificate chain, the selection method and
// path, the two switches). The native layout is inferred from those callers, not known: after the
// discovery method at offset 0 the fields follow in the order Equals names them, one 8-byte slot for a
// value policy and a 32-byte block for a text or list policy.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA
{
    public partial class Settings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue36e148c6 SvmAddresses
        {
            get
            {
                var native = (global::ksc_settings_compatibility.KSVLA.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue36e148c6(m_holder, (void*)(&native->SvmAddresses));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 ViisAddress
        {
            get
            {
                var native = (global::ksc_settings_compatibility.KSVLA.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338(m_holder, (void*)(&native->ViisAddress));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue57b3adad ViisPort
        {
            get
            {
                var native = (global::ksc_settings_compatibility.KSVLA.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue57b3adad(m_holder, (void*)(&native->ViisPort));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 ViisLogin
        {
            get
            {
                var native = (global::ksc_settings_compatibility.KSVLA.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338(m_holder, (void*)(&native->ViisLogin));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValueeb1704a4 ViisPassword
        {
            get
            {
                var native = (global::ksc_settings_compatibility.KSVLA.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValueeb1704a4(m_holder, (void*)(&native->ViisPassword));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue6013a54c CertificateChain
        {
            get
            {
                var native = (global::ksc_settings_compatibility.KSVLA.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue6013a54c(m_holder, (void*)(&native->CertificateChain));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf UseTags
        {
            get
            {
                var native = (global::ksc_settings_compatibility.KSVLA.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&native->UseTags));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 Tag
        {
            get
            {
                var native = (global::ksc_settings_compatibility.KSVLA.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338(m_holder, (void*)(&native->Tag));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuefaae3202 SvmSelectionMethod
        {
            get
            {
                var native = (global::ksc_settings_compatibility.KSVLA.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuefaae3202(m_holder, (void*)(&native->SvmSelectionMethod));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValueb06f99ac SvmSelectionPath
        {
            get
            {
                var native = (global::ksc_settings_compatibility.KSVLA.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValueb06f99ac(m_holder, (void*)(&native->SvmSelectionPath));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf EncryptChannel
        {
            get
            {
                var native = (global::ksc_settings_compatibility.KSVLA.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&native->EncryptChannel));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

namespace ksc_settings_compatibility.KSVLA
{
    public unsafe partial struct Settings
    {
        internal long SvmDiscoveryMethod;
        internal fixed byte SvmAddresses[32];
        internal fixed byte ViisAddress[32];
        internal long ViisPort;
        internal fixed byte ViisLogin[32];
        internal fixed byte ViisPassword[32];
        internal fixed byte CertificateChain[32];
        internal long UseTags;
        internal fixed byte Tag[32];
        internal long SvmSelectionMethod;
        internal long SvmSelectionPath;
        internal long EncryptChannel;
    }
}
