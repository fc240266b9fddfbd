// The fields that the behaviour detection Settings' Equals compares after Enabled, typed as the same fields of the Kart copy (Settings.cs).
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection
{
    public partial class Settings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf BdEnabledBySF
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValueaae0d8de Action
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValueaae0d8de(m_holder, (byte*)GetNativeValue() + 6);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf LocalProtection
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 14);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.SharedFoldersAntiCryptor SfAntiCryptor
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.SharedFoldersAntiCryptor(m_holder, (byte*)GetNativeValue() + 17);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The fields that SharedFoldersAntiCryptor's Equals compares after Enabled, typed as the same fields of the Kart copy (Settings.cs).
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection
{
    public partial class SharedFoldersAntiCryptor
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValueaae0d8de Action
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValueaae0d8de(m_holder, (byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a BlockSessionTimeout
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a(m_holder, (byte*)GetNativeValue() + 11);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue36e148c6 ExclusionsList
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue36e148c6(m_holder, (byte*)GetNativeValue() + 19);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue9d62818d ProtectionScope
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue9d62818d(m_holder, (byte*)GetNativeValue() + 27);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea136a4ef SpecificFoldersList
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea136a4ef(m_holder, (byte*)GetNativeValue() + 35);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea136a4ef ExcludeFoldersList
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea136a4ef(m_holder, (byte*)GetNativeValue() + 43);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
