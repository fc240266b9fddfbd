using System.Windows;
using System.Windows.Media;

namespace NorveVia.UI.Framework.UiKit.Windows
{
    /// <summary>
    /// The DPI at which a visual is shown, and sizes in device-independent units converted to its pixels.
    /// </summary>
    public static class VisualDpiExtensions
    {
        public static double GetCurrentDpiX(this Visual visual) => VisualTreeHelper.GetDpi(visual).PixelsPerInchX;

        public static double GetCurrentDpiY(this Visual visual) => VisualTreeHelper.GetDpi(visual).PixelsPerInchY;

        /// <summary>
        /// <paramref name="value"/>, given at the default 96 DPI, in pixels at the visual's current DPI.
        /// </summary>
        public static double TranslateToDefaultDpiX(this Visual visual, double value) => value * VisualTreeHelper.GetDpi(visual).DpiScaleX;

        /// <inheritdoc cref="TranslateToDefaultDpiX"/>
        public static double TranslateToDefaultDpiY(this Visual visual, double value) => value * VisualTreeHelper.GetDpi(visual).DpiScaleY;
    }
}
