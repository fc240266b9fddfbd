using System.Runtime.InteropServices;

// The delivery flags of an event notification that its Equals compares and the notification settings page
// reads and sets: one-byte bools. The layout is inferred, not known: after the 4-byte Id, one byte each in
// the order Equals names them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    public partial class EventNotifications
    {
        public unsafe bool SaveToLocalLog
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var ret = ((byte*)GetNativeValue())[4] != 0; global::System.GC.KeepAlive(this); return ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { ((bool*)((byte*)GetNativeValue() + 4))[0] = value; global::System.GC.KeepAlive(this); }
        }
        public unsafe bool SaveToWindowsEventLog
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var ret = ((byte*)GetNativeValue())[5] != 0; global::System.GC.KeepAlive(this); return ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { ((bool*)((byte*)GetNativeValue() + 5))[0] = value; global::System.GC.KeepAlive(this); }
        }
        public unsafe bool ShowBalloon
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var ret = ((byte*)GetNativeValue())[6] != 0; global::System.GC.KeepAlive(this); return ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { ((bool*)((byte*)GetNativeValue() + 6))[0] = value; global::System.GC.KeepAlive(this); }
        }
        public unsafe bool SendEmail
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var ret = ((byte*)GetNativeValue())[7] != 0; global::System.GC.KeepAlive(this); return ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { ((bool*)((byte*)GetNativeValue() + 7))[0] = value; global::System.GC.KeepAlive(this); }
        }
        public unsafe bool Syslog
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var ret = ((byte*)GetNativeValue())[8] != 0; global::System.GC.KeepAlive(this); return ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { ((bool*)((byte*)GetNativeValue() + 8))[0] = value; global::System.GC.KeepAlive(this); }
        }
    }
}
