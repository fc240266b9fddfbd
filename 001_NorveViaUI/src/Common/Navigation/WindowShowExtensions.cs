using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using NorveVia.UI.Core.Navigation;

namespace NorveVia.UI.Common.Navigation
{
    public static class WindowShowExtensions
    {
        /// <summary>
        /// Shows and activates the window owned by the active window (if any); bringToTop also raises it above the others.
        /// </summary>
        public static void ShowInFrontOfActiveWindow(this Window window, bool bringToTop = false)
        {
            var options = WindowPresentationOptions.DefaultOptionsForWindow();
            options.ShowAlgorithm = WindowPresentationShowAlgorithm.ShowWindowInFrontOfActiveWindow;
            options.BringToTop = bringToTop;
            window.ShowWithOptions(options);
        }

        /// <summary>
        /// Shows and activates the window in front of the others.
        /// </summary>
        public static void ShowInFront(this Window window)
        {
            var options = WindowPresentationOptions.DefaultOptionsForWindow();
            options.ShowAlgorithm = WindowPresentationShowAlgorithm.ShowWindowInFront;
            window.ShowWithOptions(options);
        }
            /// <summary>
        /// Shows the window without activating it, placed in the z-order just below the given fullscreen window,
        /// so it does not cover a game or a presentation.
        /// </summary>
        public static void ShowBehindFullscreenWindow(this Window window, IntPtr fullScreenWindowHwnd)
        {
            ShowWithoutActivation(window, fullScreenWindowHwnd);
        }

        /// <summary>
        /// Shows the window without activating it, placed in the z-order just below the active window.
        /// </summary>
        public static void ShowBehindActiveWindow(this Window window)
        {
            ShowWithoutActivation(window, GetForegroundWindow());
        }

        /// <summary>
        /// Shows the window without activating it at the bottom of the z-order.
        /// </summary>
        public static void ShowWindowInBottom(this Window window)
        {
            ShowWithoutActivation(window, HwndBottom);
        }

        private static void ShowWithoutActivation(Window window, IntPtr insertAfter)
        {
            if (window.WindowState == WindowState.Minimized)
            {
                window.WindowState = WindowState.Normal;
            }

            window.ShowActivated = false;
            window.Show();
            var handle = new WindowInteropHelper(window).EnsureHandle();
            if (insertAfter != IntPtr.Zero && insertAfter != handle)
            {
                SetWindowPos(handle, insertAfter, 0, 0, 0, 0, SwpNoSize | SwpNoMove | SwpNoActivate);
            }
        }

        private static readonly IntPtr HwndBottom = new IntPtr(1);
        private const uint SwpNoSize = 0x0001;
        private const uint SwpNoMove = 0x0002;
        private const uint SwpNoActivate = 0x0010;

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags);
    }
}
