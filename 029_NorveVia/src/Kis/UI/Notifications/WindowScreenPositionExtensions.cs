using System.Windows;

namespace NorveVia.Kis.UI.Notifications
{
    public static class WindowScreenPositionExtensions
    {
        // The window's top-left corner that keeps it the given offsets away from the top right
        // corner of the work area; none while the window or the work area has no size.
        public static Point? GetPositionNearTopRightScreenCorner(this Window window, double offsetRight, double offsetTop)
        {
            var workArea = SystemParameters.WorkArea;
            if (workArea.IsEmpty || window.ActualWidth <= 0)
                return null;

            return new Point(workArea.Right - window.ActualWidth - offsetRight, workArea.Top + offsetTop);
        }

        public static void ShowWindow(this Window window, Point position, bool activate)
        {
            window.Left = position.X;
            window.Top = position.Y;
            window.Show();
            if (activate)
                window.Activate();
        }
    }
}
