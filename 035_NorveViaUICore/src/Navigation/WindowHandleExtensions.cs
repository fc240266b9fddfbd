using System;
using System.Windows;
using System.Windows.Interop;

namespace NorveVia.UI.Core.Navigation
{
    public static class WindowHandleExtensions
    {
        /// <summary>
        /// The native handle of the window; zero before the window's handle is created.
        /// </summary>
        public static IntPtr GetWindowHandle(this Window window) => new WindowInteropHelper(window).Handle;

        /// <summary>
        /// A closed window has given up its handle: zero again after Close (the callers ask this of
        /// windows whose handle they created first).
        /// </summary>
        public static bool IsClosed(this Window window) => window.GetWindowHandle() == IntPtr.Zero;
    }
}
