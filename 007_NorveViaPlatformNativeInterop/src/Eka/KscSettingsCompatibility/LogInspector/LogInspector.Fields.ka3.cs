// The rule sets that the log inspector Settings' Equals compares after Enabled.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector
{
    public partial class Settings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.PredefinedRules PredefinedRules
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.PredefinedRules(m_holder, (byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.CustomRules CustomRules
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.CustomRules(m_holder, (byte*)GetNativeValue() + 67);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The predefined rules that PredefinedRules' Equals compares after BruteForce.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 64, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector
{
    public partial class PredefinedRules
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.PredefinedRule WindowsEventLogAbuse
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.PredefinedRule(m_holder, (byte*)GetNativeValue() + 64);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.PredefinedRule NewServiceInstalled
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.PredefinedRule(m_holder, (byte*)GetNativeValue() + 128);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.PredefinedRule ExplicitCredentialsDetected
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.PredefinedRule(m_holder, (byte*)GetNativeValue() + 192);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.PredefinedRule PossibleKerberosForged
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.PredefinedRule(m_holder, (byte*)GetNativeValue() + 256);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.PredefinedRule ChangesPrivilegedAdmGroup
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.PredefinedRule(m_holder, (byte*)GetNativeValue() + 320);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.NetworkLogonRule NetworkLogonSession
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.NetworkLogonRule(m_holder, (byte*)GetNativeValue() + 384);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The limits that BruteForceRule's Equals compares after Enable.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector
{
    public partial class BruteForceRule
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a CountFailure
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a(m_holder, (byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a PeriodSecond
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a(m_holder, (byte*)GetNativeValue() + 11);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The fields that NetworkLogonRule's Equals compares after Enable; the user and address lists as the string-list policy value.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector
{
    public partial class NetworkLogonRule
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a StartTime
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a(m_holder, (byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a EndTime
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a(m_holder, (byte*)GetNativeValue() + 11);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue36e148c6 TrustedUsers
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue36e148c6(m_holder, (byte*)GetNativeValue() + 19);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue36e148c6 LoginsOfTrustedUsers
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue36e148c6(m_holder, (byte*)GetNativeValue() + 27);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue36e148c6 TrustedIps
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue36e148c6(m_holder, (byte*)GetNativeValue() + 35);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The fields that CustomRule's Equals compares after Enable.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 8, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector
{
    public partial class CustomRule
    {
        // The custom rules page creates an empty rule for the editor to fill.
        public CustomRule() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(704089160u))
        {
        }

        public unsafe string RuleName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string LogName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 40)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 40), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string Source
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 72)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 72), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.Collections.Generic.IList<uint> EventIds
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 104);
                var value = new global::NorveVia.Platform.NativeInterop.Details.UIntList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
