// The fields of the exclusion settings records that their Equals compare and their callers read: the
// scan-exclusion and trusted-zone record of the settings, its lists, switches and nested records, and the
// rule lists of the EDR exclusions after ProcessRules. Each is a view over its field as the generated
// wrappers make them, the types the policy values that hold each list (found by their item type) and the
// records of this folder. The native layout is inferred, not known: after the field each record reads at
// offset 0 the fields follow in the order Equals names them, a 24-byte block for a list policy (its
// 16-byte vector and the two flags), an 8-byte slot for a switch, and for a nested record a block sized
// from its own inferred fields.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    public partial class Settings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ScanExclusionsAndTrustedZoneSettings ScanExclusionsAndTrustedZone
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ScanExclusionsAndTrustedZoneSettings(m_holder, (void*)(&native->ScanExclusionsAndTrustedZone));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }

    public partial class ScanExclusionsAndTrustedZoneSettings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue20839f3c TrustedApplications
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.ScanExclusionsAndTrustedZoneSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue20839f3c(m_holder, (void*)(&native->TrustedApplications));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue20839f3c TrustedApplicationsWithHash
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.ScanExclusionsAndTrustedZoneSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue20839f3c(m_holder, (void*)(&native->TrustedApplicationsWithHash));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.CertificateStorageSettings CertificateStorage
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.ScanExclusionsAndTrustedZoneSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.CertificateStorageSettings(m_holder, (void*)(&native->CertificateStorage));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf AllowUseLocalScanExclusions
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.ScanExclusionsAndTrustedZoneSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&native->AllowUseLocalScanExclusions));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf AllowUseLocalTrustedApps
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.ScanExclusionsAndTrustedZoneSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&native->AllowUseLocalTrustedApps));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuee9501af5 LocalScanExclusions
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.ScanExclusionsAndTrustedZoneSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuee9501af5(m_holder, (void*)(&native->LocalScanExclusions));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue20839f3c LocalTrustedApplications
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.ScanExclusionsAndTrustedZoneSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue20839f3c(m_holder, (void*)(&native->LocalTrustedApplications));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue20839f3c LocalTrustedApplicationsWithHash
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.ScanExclusionsAndTrustedZoneSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue20839f3c(m_holder, (void*)(&native->LocalTrustedApplicationsWithHash));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.EDRExclusionsSettings EdrExclusionsSettings
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.ScanExclusionsAndTrustedZoneSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.EDRExclusionsSettings(m_holder, (void*)(&native->EdrExclusionsSettings));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue49698a35 ExclusionGroups
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.ScanExclusionsAndTrustedZoneSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue49698a35(m_holder, (void*)(&native->ExclusionGroups));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue49698a35 LocalExclusionGroups
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.ScanExclusionsAndTrustedZoneSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue49698a35(m_holder, (void*)(&native->LocalExclusionGroups));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }

    public partial class EDRExclusionsSettings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuee411cb59 FileRules
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.EDRExclusionsSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuee411cb59(m_holder, (void*)(&native->FileRules));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue6043236f NetworkCommunicationRules
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.EDRExclusionsSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue6043236f(m_holder, (void*)(&native->NetworkCommunicationRules));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue80efe71c DnsLookupRules
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.EDRExclusionsSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue80efe71c(m_holder, (void*)(&native->DnsLookupRules));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuee7efdb7a DeviceRules
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.EDRExclusionsSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuee7efdb7a(m_holder, (void*)(&native->DeviceRules));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValueeb6e5e02 LdapSearchRules
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.EDRExclusionsSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValueeb6e5e02(m_holder, (void*)(&native->LdapSearchRules));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuef0daa906 ProcessAccessRules
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.EDRExclusionsSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuef0daa906(m_holder, (void*)(&native->ProcessAccessRules));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuee2427542 WmiQueryRules
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.EDRExclusionsSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuee2427542(m_holder, (void*)(&native->WmiQueryRules));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue9324ae85 NamedPipeRules
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.EDRExclusionsSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue9324ae85(m_holder, (void*)(&native->NamedPipeRules));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue415bddbf CodeInjectionRules
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.EDRExclusionsSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue415bddbf(m_holder, (void*)(&native->CodeInjectionRules));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue32040e3d RegistryChangeRules
        {
            get
            {
                var native = (global::ksc_settings_compatibility.ExclusionsSettings.EDRExclusionsSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue32040e3d(m_holder, (void*)(&native->RegistryChangeRules));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

namespace ksc_settings_compatibility.ExclusionsSettings
{
    public unsafe partial struct Settings
    {
        internal fixed byte Threats[32];
        internal fixed byte ScanExclusionsAndTrustedZone[640];
    }
    public unsafe partial struct ScanExclusionsAndTrustedZoneSettings
    {
        internal fixed byte ScanExclusions[24];
        internal fixed byte TrustedApplications[24];
        internal fixed byte TrustedApplicationsWithHash[24];
        internal fixed byte CertificateStorage[48];
        internal long AllowUseLocalScanExclusions;
        internal long AllowUseLocalTrustedApps;
        internal fixed byte LocalScanExclusions[24];
        internal fixed byte LocalTrustedApplications[24];
        internal fixed byte LocalTrustedApplicationsWithHash[24];
        internal fixed byte EdrExclusionsSettings[272];
        internal fixed byte ExclusionGroups[24];
        internal fixed byte LocalExclusionGroups[24];
    }
    public unsafe partial struct EDRExclusionsSettings
    {
        internal fixed byte ProcessRules[32];
        internal fixed byte FileRules[24];
        internal fixed byte NetworkCommunicationRules[24];
        internal fixed byte DnsLookupRules[24];
        internal fixed byte DeviceRules[24];
        internal fixed byte LdapSearchRules[24];
        internal fixed byte ProcessAccessRules[24];
        internal fixed byte WmiQueryRules[24];
        internal fixed byte NamedPipeRules[24];
        internal fixed byte CodeInjectionRules[24];
        internal fixed byte RegistryChangeRules[24];
    }
}
