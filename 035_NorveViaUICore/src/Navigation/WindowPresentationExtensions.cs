using System.Windows;

namespace NorveVia.UI.Core.Navigation
{
    public static class WindowPresentationExtensions
    {
        /// <summary>
        /// Shows the window as the options say: modally for <see cref="WindowPresentationShowAlgorithm.ShowDialog"/>
        /// (returns when it closes), otherwise in front and activated; in front of the active window means owned by it.
        /// </summary>
        public static void ShowWithOptions(this Window window, WindowPresentationOptions options)
        {
            if (options.MakeWindowTopmost)
            {
                window.Topmost = true;
            }

            if (window.WindowState == WindowState.Minimized)
            {
                window.WindowState = WindowState.Normal;
            }

            if (options.BringToTop)
            {
                if (window.IsLoaded)
                    BringToTop(window, options);
                else
                    window.Loaded += (s, e) => BringToTop(window, options);
            }

            switch (options.ShowAlgorithm)
            {
                case WindowPresentationShowAlgorithm.ShowDialog when !window.IsVisible:
                    window.ShowDialog();
                    return;
                case WindowPresentationShowAlgorithm.ShowWindowInFrontOfActiveWindow when !window.IsVisible:
                    var active = GetActiveWindow(window);
                    if (active != null)
                        window.Owner = active;
                    break;
            }

            window.Show();
            window.Activate();
        }

        /// <summary>
        /// Raises the window above the others by switching Topmost on and back to what it was;
        /// the window is not activated.
        /// </summary>
        public static void BringToTopViaSwitchTopmost(this Window window)
        {
            var isTopmost = window.Topmost;
            window.Topmost = true;
            window.Topmost = isTopmost;
        }

        private static void BringToTop(Window window, WindowPresentationOptions options)
        {
            window.Topmost = true;
            window.Topmost = options.MakeWindowTopmost;
            window.Activate();
        }

        private static Window GetActiveWindow(Window except)
        {
            if (Application.Current == null)
                return null;
            foreach (Window candidate in Application.Current.Windows)
            {
                if (candidate != except && candidate.IsActive)
                    return candidate;
            }

            return null;
        }
    }
}
