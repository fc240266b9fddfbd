/*
 * Packs a window's actual, requested, maximum and minimum width and height into Size values, each
 * after rejecting a null window.
 */
using System.Windows;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Visuals.Extensions
{
    public static class WindowExtensions
    {
        /// <summary>
        /// ActualWidth and ActualHeight reflect the size layout gave the window, which can differ
        /// from the requested Width and Height read by GetWindowSize.
        /// </summary>
        public static Size GetWindowActualSize(this Window window)
        {
            window.ArgumentIsNotNull(nameof(window));

            return new Size(window.ActualWidth, window.ActualHeight);
        }
        public static Size GetWindowSize(this Window window)
        {
            window.ArgumentIsNotNull(nameof(window));

            return new Size(window.Width, window.Height);
        }

        /// <summary>
        /// With WPF defaults, MaxWidth and MaxHeight are positive infinity and MinWidth and
        /// MinHeight are zero.
        /// </summary>
        public static Size GetWindowMaxSize(this Window window)
        {
            window.ArgumentIsNotNull(nameof(window));

            return new Size(window.MaxWidth, window.MaxHeight);
        }

        public static Size GetWindowMinSize(this Window window)
        {
            window.ArgumentIsNotNull(nameof(window));

            return new Size(window.MinWidth, window.MinHeight);
        }
    }
}
