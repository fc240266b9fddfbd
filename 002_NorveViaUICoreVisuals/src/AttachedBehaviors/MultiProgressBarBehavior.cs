/*
 * Declares attached properties that hold how a multi-segment progress bar looks: five colour
 * brushes, plus the track's minimum size, border, corner radius and margin. Each property is
 * registered with no metadata, so there is no change callback, no validation and no inheritance to
 * child elements. Values only take effect where a style, template or binding reads them back
 * through the typed Get and Set pairs. Unset reads return the type default: null for brushes, 0
 * for doubles, and all-zero Thickness and CornerRadius.
 */
using System.Windows;
using System.Windows.Media;

namespace NorveVia.UI.Core.Visuals.AttachedBehaviors
{
    /// <summary>
    /// Holds only static members. XAML refers to the properties through this class name, as in
    /// MultiProgressBarBehavior.GreenBrush.
    /// </summary>
    public class MultiProgressBarBehavior
    {
        /// <summary>
        /// The green, dark green, red, gray and dark gray brushes are separate slots. Nothing here
        /// links a dark variant to its base colour, so each one must be set on its own.
        /// </summary>
        public static readonly DependencyProperty GreenBrushProperty =
            DependencyProperty.RegisterAttached(
                "GreenBrush",
                typeof(Brush), typeof(MultiProgressBarBehavior));

        /// <summary>
        /// GetValue on a null obj throws NullReferenceException. An unset property yields null, so
        /// anything reading the brush must tolerate null.
        /// </summary>
        public static Brush GetGreenBrush(DependencyObject obj) => (Brush)obj.GetValue(GreenBrushProperty);

        public static void SetGreenBrush(DependencyObject obj, Brush value) => obj.SetValue(GreenBrushProperty, value);

        public static readonly DependencyProperty DarkGreenBrushProperty =
            DependencyProperty.RegisterAttached(
                "DarkGreenBrush",
                typeof(Brush), typeof(MultiProgressBarBehavior));

        public static Brush GetDarkGreenBrush(DependencyObject obj) => (Brush)obj.GetValue(DarkGreenBrushProperty);

        public static void SetDarkGreenBrush(DependencyObject obj, Brush value) => obj.SetValue(DarkGreenBrushProperty, value);

        public static readonly DependencyProperty RedBrushProperty =
            DependencyProperty.RegisterAttached(
                "RedBrush",
                typeof(Brush), typeof(MultiProgressBarBehavior));

        public static Brush GetRedBrush(DependencyObject obj) => (Brush)obj.GetValue(RedBrushProperty);

        public static void SetRedBrush(DependencyObject obj, Brush value) => obj.SetValue(RedBrushProperty, value);

        public static readonly DependencyProperty GrayBrushProperty =
            DependencyProperty.RegisterAttached(
                "GrayBrush",
                typeof(Brush), typeof(MultiProgressBarBehavior));

        public static Brush GetGrayBrush(DependencyObject obj) => (Brush)obj.GetValue(GrayBrushProperty);

        public static void SetGrayBrush(DependencyObject obj, Brush value) => obj.SetValue(GrayBrushProperty, value);

        public static readonly DependencyProperty DarkGrayBrushProperty =
            DependencyProperty.RegisterAttached(
                "DarkGrayBrush",
                typeof(Brush), typeof(MultiProgressBarBehavior));

        public static Brush GetDarkGrayBrush(DependencyObject obj) => (Brush)obj.GetValue(DarkGrayBrushProperty);

        public static void SetDarkGrayBrush(DependencyObject obj, Brush value) => obj.SetValue(DarkGrayBrushProperty, value);

        /// <summary>
        /// Registered as double with no validation callback, so negative, NaN or infinite values
        /// are stored as given. An unset value reads as 0.
        /// </summary>
        public static readonly DependencyProperty MultiProgressTrackMinWidthProperty =
            DependencyProperty.RegisterAttached(
                "MultiProgressTrackMinWidth",
                typeof(double), typeof(MultiProgressBarBehavior));

        /// <summary>
        /// The cast to double is safe when the property is unset, because WPF returns the
        /// registered type's default of 0.0 rather than null.
        /// </summary>
        public static double GetMultiProgressTrackMinWidth(DependencyObject obj) => (double)obj.GetValue(MultiProgressTrackMinWidthProperty);

        public static void SetMultiProgressTrackMinWidth(DependencyObject obj, double value) => obj.SetValue(MultiProgressTrackMinWidthProperty, value);

        public static readonly DependencyProperty MultiProgressTrackMinHeightProperty =
            DependencyProperty.RegisterAttached(
                "MultiProgressTrackMinHeight",
                typeof(double), typeof(MultiProgressBarBehavior));

        public static double GetMultiProgressTrackMinHeight(DependencyObject obj) => (double)obj.GetValue(MultiProgressTrackMinHeightProperty);

        public static void SetMultiProgressTrackMinHeight(DependencyObject obj, double value) => obj.SetValue(MultiProgressTrackMinHeightProperty, value);

        /// <summary>
        /// The Thickness default is 0 on all four sides, so an unset border reads as no border
        /// width rather than as a missing value.
        /// </summary>
        public static readonly DependencyProperty MultiProgressTrackBorderThicknessProperty =
            DependencyProperty.RegisterAttached(
                "MultiProgressTrackBorderThickness",
                typeof(Thickness), typeof(MultiProgressBarBehavior));

        public static Thickness GetMultiProgressTrackBorderThickness(DependencyObject obj) => (Thickness)obj.GetValue(MultiProgressTrackBorderThicknessProperty);

        public static void SetMultiProgressTrackBorderThickness(DependencyObject obj, Thickness value) => obj.SetValue(MultiProgressTrackBorderThicknessProperty, value);

        /// <summary>
        /// Independent of the colour brushes above. When unset it reads as null.
        /// </summary>
        public static readonly DependencyProperty MultiProgressTrackBorderBrushProperty =
            DependencyProperty.RegisterAttached(
                "MultiProgressTrackBorderBrush",
                typeof(Brush), typeof(MultiProgressBarBehavior));

        public static Brush GetMultiProgressTrackBorderBrush(DependencyObject obj) => (Brush)obj.GetValue(MultiProgressTrackBorderBrushProperty);

        public static void SetMultiProgressTrackBorderBrush(DependencyObject obj, Brush value) => obj.SetValue(MultiProgressTrackBorderBrushProperty, value);

        /// <summary>
        /// The CornerRadius default is zero on every corner, which gives square corners to a Border
        /// bound to an unset value.
        /// </summary>
        public static readonly DependencyProperty MultiProgressTrackCornerRadiusProperty =
            DependencyProperty.RegisterAttached(
                "MultiProgressTrackCornerRadius",
                typeof(CornerRadius), typeof(MultiProgressBarBehavior));

        public static CornerRadius GetMultiProgressTrackCornerRadius(DependencyObject obj) => (CornerRadius)obj.GetValue(MultiProgressTrackCornerRadiusProperty);

        public static void SetMultiProgressTrackCornerRadius(DependencyObject obj, CornerRadius value) => obj.SetValue(MultiProgressTrackCornerRadiusProperty, value);

        /// <summary>
        /// Stored separately from FrameworkElement.Margin on the element it is attached to, so
        /// setting one does not change the other.
        /// </summary>
        public static readonly DependencyProperty MultiProgressTrackMarginProperty =
            DependencyProperty.RegisterAttached(
                "MultiProgressTrackMargin",
                typeof(Thickness), typeof(MultiProgressBarBehavior));

        public static Thickness GetMultiProgressTrackMargin(DependencyObject obj) => (Thickness)obj.GetValue(MultiProgressTrackMarginProperty);

        /// <summary>
        /// The setter writes a local value, which outranks style setters and triggers for the same
        /// attached property on that element.
        /// </summary>
        public static void SetMultiProgressTrackMargin(DependencyObject obj, Thickness value) => obj.SetValue(MultiProgressTrackMarginProperty, value);
    }
}
