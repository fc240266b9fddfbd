using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    /// <summary>
    /// The fields of WindowDisplaySettings that its Equals and the message box view read.
    /// </summary>
    public partial class WindowDisplaySettings
    {
        public unsafe WindowShowMode ShowMode
        {
            get
            {
                WindowShowMode result = (WindowShowMode)NativeWindowDisplaySettingsPointer()->ShowMode;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeWindowDisplaySettingsPointer()->ShowMode = (uint)value;
                GC.KeepAlive(this);
            }
        }

        public unsafe bool AutoClose
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = NativeWindowDisplaySettingsPointer()->AutoClose != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeWindowDisplaySettingsPointer()->AutoClose = (sbyte)(value ? 1 : 0);
                GC.KeepAlive(this);
            }
        }

        public unsafe ushort AutoCloseTimeInSec
        {
            get
            {
                ushort result = NativeWindowDisplaySettingsPointer()->AutoCloseTimeInSec;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeWindowDisplaySettingsPointer()->AutoCloseTimeInSec = value;
                GC.KeepAlive(this);
            }
        }
    }
}
