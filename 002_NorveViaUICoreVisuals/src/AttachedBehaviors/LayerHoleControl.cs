/*
 * Extension that returns an element's rectangle relative to the application's main window, shifted
 * and enlarged by a margin; the element must be a descendant of that window, or
 * TransformToAncestor throws.
 */
using System.Windows;

namespace NorveVia.UI.Core.Visuals.AttachedBehaviors
{
    public static class LayerHoleControl
    {
        public static Rect GetAbsolutePlacement(this FrameworkElement element, Thickness holeMargin)
        {
            var relativeLocation = element.TransformToAncestor(Application.Current.MainWindow)
                .Transform(new Point(0, 0));

            var absoluteX = relativeLocation.X + holeMargin.Left;
            var absoluteY = relativeLocation.Y + holeMargin.Top;

            if (element.FlowDirection == FlowDirection.RightToLeft)
            {
                // For right-to-left flow, X is measured from the window's right edge: X 100,
                // window width 1000 and left margin 4 give 904 instead of 104.
                absoluteX = Application.Current.MainWindow.ActualWidth - relativeLocation.X +
                            holeMargin.Left;
            }

            return new Rect(absoluteX, absoluteY, element.ActualWidth + holeMargin.Right, element.ActualHeight + holeMargin.Bottom);
        }
    }
}
