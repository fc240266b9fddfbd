// Stand-in for Microsoft.DwayneNeed's AirspaceDecorator: written from this project's callers; the real library is not served here.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.DwayneNeed.Interop
{
    /// <summary>
    /// Hosts a child that holds a native window (a WindowsFormsHost). This stand-in shows the
    /// child in place, without a redirected window of its own, and keeps the callers' contract:
    /// the host-loaded callback runs each time it is loaded, and Dispose lets go of the child.
    /// </summary>
    public class AirspaceDecorator : Decorator, IDisposable
    {
        private bool _disposed;

        public AirspaceDecorator()
        {
            Loaded += OnLoaded;
        }

        /// <summary>
        /// Called each time the hosted content has loaded.
        /// </summary>
        public Action HwndSourceHostLoadedCallback { get; set; }

        /// <summary>
        /// The child is shown in place, in WPF's own scaling: there is no separate window to scale.
        /// </summary>
        public void SetDpi(double scaleX, double scaleY)
        {
        }

        public void Dispose()
        {
            if (_disposed)
                return;

            _disposed = true;
            Loaded -= OnLoaded;
            HwndSourceHostLoadedCallback = null;
            Child = null;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            HwndSourceHostLoadedCallback?.Invoke();
        }
    }
}
