// The command line that ProcessInfo's Equals compares after Path.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    public partial class ProcessInfo
    {
        public unsafe string CommandLine
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32), value);
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The fields that FileInfo's Equals compares after Description.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    public partial class FileInfo
    {
        public unsafe string OriginalFileName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string Version
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 64)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 64), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.Collections.Generic.IList<byte> Md5
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 96);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<byte>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<byte> Sha256
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 120);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<byte>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The fields that ProcessRule's Equals compares after RuleSettings.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 64, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    public partial class ProcessRule
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessInfo Process
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessInfo(m_holder, (byte*)GetNativeValue() + 64);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.FileInfo File
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.FileInfo(m_holder, (byte*)GetNativeValue() + 128);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessInfo ParentProcess
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessInfo(m_holder, (byte*)GetNativeValue() + 192);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.FileInfo ParentFile
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.FileInfo(m_holder, (byte*)GetNativeValue() + 256);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe bool UseRuleInFileChangeEvents
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 320);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 320) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool UseRuleInNetworkCommunication
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 321);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 321) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool UseRuleInProcessConsoleInteractiveInput
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 322);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 322) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool UseRuleInProcessModuleLoadEvents
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 323);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 323) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool UseRuleInRegistryChangeEvents
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 324);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 324) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool UseRuleInDnsLookupEvents
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 325);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 325) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool UseRuleInLDAPSearchEvents
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 326);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 326) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool UseRuleInWmiQueryEvents
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 327);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 327) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool UseRuleInProcessAccessEvents
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 328);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 328) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool UseRuleInNamedPipeEvents
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 329);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 329) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool UseRuleInCodeInjectionEvents
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 330);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 330) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool UseRuleInAmsiScanEvents
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 331);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 331) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The rules that ProcessRules' Equals compares after OptimizeTelemetry.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    public partial class ProcessRules
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea74f1acf Rules
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea74f1acf(m_holder, (byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The fields that FileRule's Equals compares after RuleSettings.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 64, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    public partial class FileRule
    {
        public unsafe string RuleName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 64)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 64), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string Path
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 96)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 96), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessInfo Process
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessInfo(m_holder, (byte*)GetNativeValue() + 128);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.FileInfo File
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.FileInfo(m_holder, (byte*)GetNativeValue() + 192);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessInfo ParentProcess
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessInfo(m_holder, (byte*)GetNativeValue() + 256);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.FileInfo ParentFile
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.FileInfo(m_holder, (byte*)GetNativeValue() + 320);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe string PreviousPath
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 384)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 384), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint OperationType
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 416);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 416) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The fields that NetworkCommunicationRule's Equals compares after RuleSettings.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 64, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    public partial class NetworkCommunicationRule
    {
        public unsafe string RuleName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 64)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 64), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint Direction
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 96);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 96) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint Protocol
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 100);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 100) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint ProtocolNumber
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 104);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 104) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string LocalPortRange
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 108)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 108), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string RemotePortRange
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 140)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 140), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string LocalAdress
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 172)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 172), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string RemoteAdress
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 204)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 204), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ApplyProcesses
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 236);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 236) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessWithEnable> Processes
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 237);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessWithEnable>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe string TlsSni
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 261)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 261), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.Collections.Generic.IList<byte> TlsCertificateMd5
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 293);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<byte>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.TlsCertificateSubject> TlsCertificateSubjectNames
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 317);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.TlsCertificateSubject>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe string TlsCertificateIssuerName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 341)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 341), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint TlsCertificateCheckResult
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 373);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 373) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool RawSocket
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 377);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 377) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}
