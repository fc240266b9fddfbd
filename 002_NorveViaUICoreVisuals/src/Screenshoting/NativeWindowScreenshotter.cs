/*
 * Saves a PNG of the screen area that a WPF window covers, using NativeWindow's frame bounds.
 */
using System.Windows;

namespace NorveVia.UI.Core.Visuals.Screenshoting;

public sealed class NativeWindowScreenshotter
{
    public static void CaptureWindow(Window window, string fileName)
    {
        var nativeWindow = NativeWindow.FromWpfWindow(window);
        nativeWindow.Render(fileName);
    }
}
