using System;
using System.Runtime.InteropServices;

namespace NorveVia.UI.Framework.UiKit.Windows
{
    public static class WindowHandleExtensions
    {
        /// <summary>
        /// The DPI of the monitor the window is on; false for a handle that is no window, or on a
        /// system older than Windows 10 1607, which cannot tell it.
        /// </summary>
        public static bool TryGetWindowDpi(IntPtr handle, out Dpi dpi)
        {
            dpi = null;
            if (handle == IntPtr.Zero)
            {
                return false;
            }

            try
            {
                var value = GetDpiForWindow(handle);
                if (value == 0)
                {
                    return false;
                }

                dpi = new Dpi(value, value);
                return true;
            }
            catch (Exception e) when (e is EntryPointNotFoundException or DllNotFoundException)
            {
                return false;
            }
        }

        [DllImport("user32.dll")]
        private static extern uint GetDpiForWindow(IntPtr hwnd);
    }
}
