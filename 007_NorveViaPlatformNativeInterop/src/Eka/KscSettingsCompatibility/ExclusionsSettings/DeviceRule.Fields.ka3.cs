// The fields that DeviceRule's Equals compares after RuleSettings.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 64, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    public partial class DeviceRule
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
        public unsafe uint DeviceOperationType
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
        public unsafe uint DeviceType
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
        public unsafe string DeviceId
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 104)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 104), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string DeviceName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 136)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 136), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string DevicePath
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 168)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 168), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool IsSystemDrive
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 200);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 200) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}
