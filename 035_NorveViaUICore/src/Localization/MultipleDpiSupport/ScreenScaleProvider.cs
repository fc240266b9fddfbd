using NorveVia.UI.Framework.UiKit.Windows;

namespace NorveVia.UI.Core.Localization.MultipleDpiSupport
{
    /// <summary>
    /// The screen scale that scaled resource files are picked by: 1 at the standard 96 DPI, the
    /// primary screen's DPI over 96 now.
    /// </summary>
    public static class ScreenScaleProvider
    {
        public static double GetStandardScale() => Dpi.Default.ScaleX;

        public static double GetCurrentScale() => WindowScreenMonitoringService.SystemDpi.ScaleX;
    }
}
