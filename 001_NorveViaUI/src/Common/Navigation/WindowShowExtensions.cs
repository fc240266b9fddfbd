using System.Windows;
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
    }
}
