// The password-protected areas that AllowedAreas' Equals compares after SaveSettings: one flag each.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 8, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    public partial class AllowedAreas
    {
        public unsafe bool ExitApplication
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 8);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 8) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool StopProtection
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 9);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 9) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool StopControl
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 10);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 10) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ExitPolicy
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 11);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 11) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool RemoveLicense
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 12);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 12) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool Uninstall
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 13);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 13) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool StartFDERecovery
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 14);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 14) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool OpenReports
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 15);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 15) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool RestoreFromBackup
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 16);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 16) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ChangeKLAdmin
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 17);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 17) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ManageBackup
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 18);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 18) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ManageParentControl
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 19);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 19) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool RemoteConnection
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 20);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 20) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool ExportSettings
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 21);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 21) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}
