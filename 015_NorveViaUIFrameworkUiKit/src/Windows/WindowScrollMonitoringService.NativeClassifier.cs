using System.Windows.Interop;
using NorveVia.UI.Framework.NativeMethods.Api.User32;

namespace NorveVia.UI.Framework.UiKit.Windows;

public sealed partial class WindowScrollMonitoringService
{
    private sealed partial class NativeClassifier
    {
        /// <summary>
        /// Undoes the touchpad registration that Attach made, if it made one.
        /// </summary>
        private void TryUnregisterTouchpadCapableWindow()
        {
            if (!IsTouchpadWindowRegistered || _window == null)
            {
                return;
            }

            var hwnd = new WindowInteropHelper(_window).Handle;
            User32Dll.RegisterTouchpadCapableWindow(hwnd, false);
            IsTouchpadWindowRegistered = false;
        }
    }
}
