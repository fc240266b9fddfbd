using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Platform.UI.Shell.Services.Extensions
{
    /// <summary>
    /// Traces which window holds the foreground when a window loses it (the main window container
    /// calls it on deactivation): the foreground window's handle beside the window's own.
    /// </summary>
    public static class ForegroundWindowTraceExtensions
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("MainWindow");

        public static void TraceInformationAboutForegroundWindow(this Window window)
        {
            var ownHandle = new WindowInteropHelper(window).Handle;
            Trace.TraceInformation($"Foreground window: 0x{GetForegroundWindow().ToInt64():X}, this window: 0x{ownHandle.ToInt64():X}");
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();
    }
}
