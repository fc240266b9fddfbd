namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// The fields after Tag that Equals compares, in its order: after the 32-byte native text of
    /// Tag come the time to live, the display mode and the severity (four bytes each), then the
    /// three one-byte flags.
    /// </summary>
    public partial class GamingModeNotification
    {
        public unsafe uint TimeToLive {
            get {
                uint value = *(uint*)((byte*)GetNativeValue() + 32);
                System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ToastDisplayMode DisplayMode {
            get {
                uint value = *(uint*)((byte*)GetNativeValue() + 36);
                System.GC.KeepAlive(this);
                return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ToastDisplayMode)value;
            }
        }
        public unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSeverity Severity {
            get {
                uint value = *(uint*)((byte*)GetNativeValue() + 40);
                System.GC.KeepAlive(this);
                return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSeverity)value;
            }
        }
        public unsafe bool ShowToast {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                bool value = *((byte*)GetNativeValue() + 44) != 0;
                System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe bool PlaySoundW {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                bool value = *((byte*)GetNativeValue() + 45) != 0;
                System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe bool SendStatistics {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                bool value = *((byte*)GetNativeValue() + 46) != 0;
                System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
