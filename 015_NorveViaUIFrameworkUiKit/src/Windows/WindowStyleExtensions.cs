using System.Runtime.InteropServices;
using NorveVia.UI.Framework.NativeMethods.Api.User32.Enums;

namespace NorveVia.UI.Framework.UiKit.Windows
{
    /// <summary>
    /// Reads the style of a window by its handle.
    /// </summary>
    public static class WindowStyleExtensions
    {
        private const int StyleIndex = -16;

        public static WindowStyleFlags GetWindowStyle(this nint windowHandle)
        {
            // GetWindowLongPtr is exported by 64-bit user32 only; a 32-bit process reads the same
            // value through GetWindowLong.
            var style = nint.Size == 8 ? GetWindowLongPtr(windowHandle, StyleIndex) : GetWindowLong(windowHandle, StyleIndex);
            return (WindowStyleFlags)(uint)(long)style;
        }

        [DllImport("user32.dll", EntryPoint = "GetWindowLongPtrW")]
        private static extern nint GetWindowLongPtr(nint windowHandle, int index);

        [DllImport("user32.dll", EntryPoint = "GetWindowLongW")]
        private static extern int GetWindowLong(nint windowHandle, int index);
    }
}
