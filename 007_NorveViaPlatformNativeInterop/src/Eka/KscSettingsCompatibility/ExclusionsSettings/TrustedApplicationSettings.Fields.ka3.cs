// The fields that TrustedApplicationSettings' Equals compares.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    public partial class TrustedApplicationSettings
    {
        public unsafe uint AppId
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 32);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 32) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string FilePath
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 36)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 36), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string Comment
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 68)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 68), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string UserTag
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 100)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 100), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ExcludeOpenFiles
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 132);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 132) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ExcludeBehavior
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 133);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 133) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ExcludeChildsBehavior
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 134);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 134) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ExcludeChildsBehaviorRecursive
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 135);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 135) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ExcludeHipsNoInherit
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 136);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 136) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ExcludeSelfProt
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 137);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 137) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ExcludeAmsiScan
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 138);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 138) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ExcludeConsoleInputMonitoring
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 139);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 139) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ExcludeFileIntegrityMonitoring
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 140);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 140) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ExcludeRegistryIntegrityMonitoring
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 141);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 141) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ExcludeXDRTelemetry
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 142);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 142) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ExcludeNetSettings ExcludeNet
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ExcludeNetSettings(m_holder, (byte*)GetNativeValue() + 143);
                global::System.GC.KeepAlive(this);
                return value;
            }
            // The trusted application items hand a new network exclusion in (TrustedApplication,
            // ExclusionListItemApp, TrustedApplicationUnitedSettings): its values are copied into the embedded record.
            set
            {
                var target = ExcludeNet;
                target.Enabled = value.Enabled;
                target.EncryptedTrafficOnly = value.EncryptedTrafficOnly;
                var hosts = new global::System.Collections.Generic.List<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.IpAddress>(value.Hosts);
                var ports = new global::System.Collections.Generic.List<uint>(value.Ports);
                target.Hosts.Clear();
                target.Ports.Clear();
                foreach (var host in hosts) target.Hosts.Add(host);
                foreach (var port in ports) target.Ports.Add(port);
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(value);
            }
        }
        public unsafe global::System.Collections.Generic.IList<byte> ImageHash
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 207);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<byte>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe bool UseProcessFilePath
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 231);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 231) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool UseProcessFileHash
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 232);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 232) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}
