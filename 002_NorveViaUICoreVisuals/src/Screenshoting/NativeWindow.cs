/*
 * Wraps a native window handle and captures the screen area that window covers into a Bitmap or a
 * PNG file. Instances come from an HwndSource, a raw handle or a WPF Window. The constructor reads
 * the window bounds once, preferring the DWM extended frame bounds and falling back to
 * GetWindowRect. Rendering copies the screen pixels inside those bounds through
 * DesktopScreenshotter.CopyFromScreen, so anything drawn over the window appears in the image.
 */
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.NativeMethods.Api.Dwmapi;
using NorveVia.UI.Framework.NativeMethods.Api.Dwmapi.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.User32;
using NorveVia.UI.Framework.NativeMethods.Common;
using NorveVia.UI.Framework.SystemInfo;

using Point = System.Drawing.Point;

namespace NorveVia.UI.Core.Visuals.Screenshoting;

public class NativeWindow
{
    private static readonly ConcurrentDictionary<nint, int> StoredValues = new();

    private readonly nint _source;

    private NativeWindow(nint source)
    {
        _source = source;
        // Bounds are read only here and Rectangle is never refreshed, so a window moved or resized
        // afterwards is captured at its old place.
        Rectangle = GetWindowRectangle();
    }

    private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Controls);

    #region public

    public static NativeWindow FromHwndSource(HwndSource source)
    {
        Guard.ArgumentIsNotNull(source, null, nameof(source));
        return new NativeWindow(source.Handle);
    }

    public static NativeWindow FromHwnd(nint source)
    {
        Guard.Argument(source != IntPtr.Zero, nameof(source), "source != IntPtr.Zero");
        return new NativeWindow(source);
    }

    public static NativeWindow FromWpfWindow(Window window)
    {
        Guard.ArgumentIsNotNull(window, null, nameof(window));
        // The interop handle is zero until the window's native source exists, for example before
        // Show, and FromHwnd's guard then rejects it.
        return FromHwnd(new WindowInteropHelper(window).Handle);
    }

    /// <summary>
    /// Point plus Size offsets the location: location (100, 50) with size 800x600 gives (900, 650),
    /// one past the last pixel.
    /// </summary>
    public Point RightBottom => Rectangle.Location + Rectangle.Size;
    public Point LeftTop     => Rectangle.Location;

    public Rectangle Rectangle { get; private set; }

    public Bitmap Render() => Render(Rectangle);

    public void Render(string fileName)
    {
        using var bitmap = Render();
        SaveBitmap(bitmap, fileName);
    }

    public static void Render(Rectangle rect, string fileName)
    {
        using var bitmap = Render(rect);
        SaveBitmap(bitmap, fileName);
    }

    /// <summary>
    /// Static overload that captures any screen rectangle, not tied to a window.
    /// </summary>
    public static Bitmap Render(Rectangle windowRect) => DesktopScreenshotter.CopyFromScreen(windowRect);

    #endregion

    private Rectangle GetWindowRectangle()
    {
        var rect = GetWindowRect(_source);
        return ConvertToRectangle(rect);
    }

    private static void SaveBitmap(Bitmap bitmap, string fileName)
    {
        // ChangeExtension adds the missing dot, so "out\win" becomes "out\win.png".
        // CreateDirectory does nothing when the folder already exists.
        var filename = Path.ChangeExtension(fileName, "png");
        var directoryName = Path.GetDirectoryName(filename);
        if (!string.IsNullOrEmpty(directoryName))
            _ = Directory.CreateDirectory(directoryName);
        bitmap.Save(filename, ImageFormat.Png);
    }

    /// <summary>
    /// Native rectangles store edges. Example: Left 10, Top 20, Right 810, Bottom 620 becomes 10,
    /// 20 with size 800x600.
    /// </summary>
    private static Rectangle ConvertToRectangle(NativeRectangle rect) =>
        new(
            rect.Left,
            rect.Top,
            rect.Right - rect.Left,
            rect.Bottom - rect.Top
        );

    private static NativeRectangle GetWindowRect(IntPtr hwnd)
    {
        NativeRectangle returnValue = default;

        // For windows prior to vista, we use GetWindowRect
        if (OperatingSystemInfo.IsVistaOrHigher)
        {
            // Extended frame bounds cover the visible frame, whereas GetWindowRect under DWM
            // includes the invisible resize border, so the capture would take in some desktop
            // around the window.
            var result = DwmapiDll.DwmGetWindowAttribute(hwnd, DwmWindowAttributeType.DWMWA_EXTENDED_FRAME_BOUNDS, ref returnValue, Marshal.SizeOf(typeof(NativeRectangle)));

            // A nonzero HRESULT means the attribute call failed, and the bounds are taken from
            // GetWindowRect instead.
            if (result != 0)
            {
                Tracer.TraceWarning($"{nameof(DwmapiDll.DwmGetWindowAttribute)} result = {result}." +
                                    $" Using window rect from {nameof(User32Dll.GetWindowRect)} as fallback.");

                _ = User32Dll.GetWindowRect(hwnd, ref returnValue);
            }
        }
        else
            _ = User32Dll.GetWindowRect(hwnd, ref returnValue);

        return returnValue;
    }
}
