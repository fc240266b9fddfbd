/*
 * Captures the whole virtual desktop across all monitors into a PNG file, and offers
 * CopyFromScreen, which copies a screen rectangle into a Bitmap through GDI calls.
 * TakeDesktopScreenshot reads the virtual screen bounds, captures them, makes sure the target
 * folder exists and saves with the extension forced to .png. CopyFromScreen acquires the desktop
 * DC, a memory DC and a bitmap, and releases them in finally blocks in reverse order.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Visuals.Screenshoting;

/// <summary>
///     Создание скриншотов экрана
/// </summary>
public static class DesktopScreenshotter
{
    /// <summary>
    ///     Сделать скриншот экрана(ов)
    /// </summary>
    /// <param name="path">Путь к файлу (без расширения)</param>
    public static void TakeDesktopScreenshot(string path)
    {
        // An empty path is rejected here. A path without a directory part is saved relative to the
        // current directory.
        Guard.ArgumentIsNotNullOrEmpty(path, null, nameof(path));

        // The virtual screen covers every monitor, in the pixels that BitBlt takes; left and top
        // are negative when a monitor sits left of or above the primary one.
        var left   = SystemInformation.VirtualScreen.Left;
        var top    = SystemInformation.VirtualScreen.Top;
        var width  = SystemInformation.VirtualScreen.Width;
        var height = SystemInformation.VirtualScreen.Height;

        // Example: a 1920x1080 monitor left of a 2560x1440 primary, tops aligned, gives -1920, 0,
        // 4480, 1440.
        var bounds = new Rectangle((int)left, (int)top, (int)width, (int)height);
        using var bitmpap = CopyFromScreen(bounds);

        EnsureDirectory(path);
        // ChangeExtension replaces any extension, so both "shots\desk" and "shots\desk.jpg" save
        // as "shots\desk.png".
        bitmpap.Save(Path.ChangeExtension(path, ".png"), ImageFormat.Png);
    }

    /// <summary>
    /// Returns a new Bitmap that the caller must dispose. rect gives the source position in the
    /// desktop DC, and its size sets the bitmap size.
    /// </summary>
    public static Bitmap CopyFromScreen(Rectangle rect)
    {
        var hwndDesktop = GetDesktopWindow();
        var hDesktop    = IntPtr.Zero;
        var hDest       = IntPtr.Zero;
        var hBmp        = IntPtr.Zero;
        try
        {
            try
            {
                hDesktop = GetWindowDC(hwndDesktop);
                // The memory DC and bitmap match the screen's format, and BitBlt draws into the
                // bitmap once it is selected into the memory DC.
                hDest    = CreateCompatibleDC(hDesktop);
                hBmp     = CreateCompatibleBitmap(hDesktop, rect.Width, rect.Height);
                var hOrigBmp = SelectObject(hDest, hBmp);

                // SourceCopy copies pixels unchanged; CaptureBlt also includes layered windows in
                // the copy.
                BitBlt(hDest, 0, 0, rect.Width, rect.Height, hDesktop, rect.X, rect.Y, CopyPixelOperation.SourceCopy | CopyPixelOperation.CaptureBlt);

                // The original bitmap is selected back so hBmp is no longer held by hDest when the
                // DC is deleted.
                _ = SelectObject(hDest, hOrigBmp);
            }
            finally
            {
                // The inner finally frees the DCs even if a call above throws. Zero handles mark
                // steps that never ran.
                if (hDest != IntPtr.Zero)
                    DeleteDC(hDest);
                if (hDesktop != IntPtr.Zero)
                    _ = ReleaseDC(hwndDesktop, hDesktop);
            }

            // Runs after the DCs are gone. hBmp is still alive here, and the outer finally deletes
            // it once the managed Bitmap has been made from it.
            return Image.FromHbitmap(hBmp);
        }
        finally
        {
            DeleteObject(hBmp);
        }
    }

    private static void EnsureDirectory(string path)
    {
        var directoryName = Path.GetDirectoryName(path);
        // Skipped for a bare file name, where GetDirectoryName gives an empty string.
        if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
            Directory.CreateDirectory(directoryName);
    }

    #region native methods -------------------------------------------------------------------------

    [DllImport("user32.dll", EntryPoint = "GetDesktopWindow")]
    private static extern IntPtr GetDesktopWindow();

    [DllImport("user32.dll", EntryPoint = "GetWindowDC")]
    private static extern IntPtr GetWindowDC(IntPtr hWnd);

    [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
    private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

    [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
    private static extern IntPtr CreateCompatibleDC(IntPtr hdc);

    [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleBitmap")]
    private static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

    [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
    private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

    [DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
    private static extern bool DeleteDC(IntPtr hDC);

    [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
    private static extern bool DeleteObject(IntPtr hObject);

    [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
    private static extern bool BitBlt(IntPtr hdc, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, CopyPixelOperation dwRop);

    #endregion-------------------------------------------------------------------------------------
}
