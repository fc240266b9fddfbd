using System.Windows;
using System.Windows.Interop;

namespace NorveVia.UI.Framework.UiKit.Windows
{
    public static class WindowSourceExtensions
    {
        /// <summary>
        /// Once the window has its native handle.
        /// </summary>
        public static void WhenSourceInitialized(this Window window, Action action)
        {
            if (new WindowInteropHelper(window).Handle != IntPtr.Zero)
            {
                action();
                return;
            }

            EventHandler handler = null;
            handler = (_, _) =>
            {
                window.SourceInitialized -= handler;
                action();
            };
            window.SourceInitialized += handler;
        }

        /// <summary>
        /// The window's native handle; zero until the window has one.
        /// </summary>
        public static nint GetHandle(this Window window) => new WindowInteropHelper(window).Handle;
    }
}
