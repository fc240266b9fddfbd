using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace NorveVia.UI.Core.Navigation
{
    /// <summary>
    /// Gives the product's windows the icon of the application's executable, for the title bar and
    /// the task bar. A window that already has an icon of its own keeps it.
    /// </summary>
    public static class WindowIconManager
    {
        private static readonly Lazy<ImageSource> ApplicationIcon = new(LoadApplicationIcon);

        public static void SetWindowIcon(this Window window)
        {
            Guard.ArgumentIsNotNull(window);

            if (window.Icon == null)
                window.Icon = ApplicationIcon.Value;
        }

        private static ImageSource LoadApplicationIcon()
        {
            var processPath = Environment.ProcessPath;
            if (string.IsNullOrEmpty(processPath))
                return null;

            using var icon = System.Drawing.Icon.ExtractAssociatedIcon(processPath);
            if (icon == null)
                return null;

            var source = Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            source.Freeze();
            return source;
        }
    }
}
