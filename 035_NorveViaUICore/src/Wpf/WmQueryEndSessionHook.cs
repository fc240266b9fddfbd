using System;
using System.Windows;
using System.Windows.Interop;

namespace NorveVia.UI.Core.Wpf
{
    /// <summary>
    /// Watches the Windows session end (WM_QUERYENDSESSION, then WM_ENDSESSION) through a hidden
    /// top-level window of its own, so the request is seen from the start of the application, before
    /// any of its windows exist: the session may end, and when it does the application shuts down.
    /// </summary>
    public static class WmQueryEndSessionHook
    {
        private const int WM_QUERYENDSESSION = 0x0011;
        private const int WM_ENDSESSION = 0x0016;

        private static HwndSource _source;

        /// <summary>
        /// Installs the hook once per process; a second call does nothing.
        /// </summary>
        public static void InstallWmQueryEndSessionHook(Application application)
        {
            Guard.ArgumentIsNotNull(application);

            if (_source != null)
            {
                return;
            }

            _source = new HwndSource(new HwndSourceParameters(nameof(WmQueryEndSessionHook)) { WindowStyle = 0 });
            _source.AddHook((IntPtr hwnd, int message, IntPtr wParam, IntPtr lParam, ref bool handled) =>
            {
                switch (message)
                {
                    case WM_QUERYENDSESSION:
                        handled = true;
                        return new IntPtr(1);
                    case WM_ENDSESSION when wParam != IntPtr.Zero:
                        application.Dispatcher.BeginInvoke(new Action(application.Shutdown));
                        break;
                }

                return IntPtr.Zero;
            });
        }
    }
}
