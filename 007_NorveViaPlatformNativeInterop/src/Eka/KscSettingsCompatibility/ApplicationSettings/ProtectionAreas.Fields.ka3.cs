// The password-protected areas that ProtectionAreas' Equals compares: bool policy values.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    public partial class ProtectionAreas
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf ExitApplication
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf StopProtection
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 6);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf StopControl
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 9);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf ExitPolicy
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 12);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf RemoveLicense
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 15);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Uninstall
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 18);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf StartFDERecovery
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 21);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf OpenReports
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 24);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf RestoreFromBackup
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 27);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf ChangeKLAdmin
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 30);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf ManageBackup
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 33);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf ManageParentControl
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 36);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf RemoteConnection
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 39);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf ExportSettings
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 42);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
