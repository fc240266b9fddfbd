// The fields that WmiQueryRule's Equals compares after RuleSettings.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 64, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    public partial class WmiQueryRule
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
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessInfo Process
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessInfo(m_holder, (byte*)GetNativeValue() + 96);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.FileInfo File
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.FileInfo(m_holder, (byte*)GetNativeValue() + 160);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessInfo ParentProcess
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessInfo(m_holder, (byte*)GetNativeValue() + 224);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.FileInfo ParentFile
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.FileInfo(m_holder, (byte*)GetNativeValue() + 288);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe bool IsRemote
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 352);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 352) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint WmiOperationType
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 353);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 353) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string WmiQuery
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 357)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 357), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string WmiNamespaceName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 389)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 389), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string WmiMachineName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 421)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 421), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string WmiUserName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 453)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 453), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string WmiConsumerName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 485)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 485), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string WmiConsumerText
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 517)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 517), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string WmiFilterName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 549)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 549), value);
                global::System.GC.KeepAlive(this);
            }
        }
    }
}
