/*
 * Declares ten attached properties for list box item styling, each with a typed get and set pair:
 * width, height, background brush and corner radius each come with an ActiveItem variant, and
 * margin and focus visual style stand alone. None registers metadata, so there are no change
 * callbacks, and each holds its type default until set: null for Style and Brush, 0 for the
 * doubles, and all-zero Thickness and CornerRadius. Nothing here applies the values; they take
 * effect only where a style or template reads them.
 */
using System.Windows;
using System.Windows.Media;

namespace NorveVia.UI.Core.Visuals.AttachedBehaviors
{
    public static class ListBoxBehaviors
    {
        /// <summary>
        /// Default is null; with no callback, changing it later affects only what reads it.
        /// </summary>
        public static readonly DependencyProperty FocusVisualStyleItemProperty =
            DependencyProperty.RegisterAttached("FocusVisualStyleItem", typeof(Style), typeof(ListBoxBehaviors));
        /// <summary>
        /// Margin has no active-item counterpart, unlike width, height, background and corner
        /// radius.
        /// </summary>
        public static readonly DependencyProperty MarginItemProperty =
            DependencyProperty.RegisterAttached("MarginItem", typeof(Thickness), typeof(ListBoxBehaviors));
        /// <summary>
        /// Default is 0, not NaN, so a template that binds Width to this before it is set gets a
        /// width of zero rather than Auto.
        /// </summary>
        public static readonly DependencyProperty WidthItemProperty =
            DependencyProperty.RegisterAttached("WidthItem", typeof(double), typeof(ListBoxBehaviors));
        public static readonly DependencyProperty WidthActiveItemProperty =
            DependencyProperty.RegisterAttached("WidthActiveItem", typeof(double), typeof(ListBoxBehaviors));
        public static readonly DependencyProperty HeightItemProperty =
            DependencyProperty.RegisterAttached("HeightItem", typeof(double), typeof(ListBoxBehaviors));
        public static readonly DependencyProperty HeightActiveItemProperty =
            DependencyProperty.RegisterAttached("HeightActiveItem", typeof(double), typeof(ListBoxBehaviors));
        /// <summary>
        /// Brush values default to null, which renders no background where bound to a Background.
        /// </summary>
        public static readonly DependencyProperty BackgroundItemBrushProperty =
            DependencyProperty.RegisterAttached("BackgroundItemBrush", typeof(Brush), typeof(ListBoxBehaviors));
        public static readonly DependencyProperty BackgroundActiveItemBrushProperty =
            DependencyProperty.RegisterAttached("BackgroundActiveItemBrush", typeof(Brush), typeof(ListBoxBehaviors));
        /// <summary>
        /// CornerRadius is a struct, so the default is zero radius on every corner and the getter's
        /// cast never fails.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusItemProperty =
            DependencyProperty.RegisterAttached("CornerRadiusItem", typeof(CornerRadius), typeof(ListBoxBehaviors));
        public static readonly DependencyProperty CornerRadiusActiveItemProperty =
            DependencyProperty.RegisterAttached("CornerRadiusActiveItem", typeof(CornerRadius), typeof(ListBoxBehaviors));

        /// <summary>
        /// Getters for reference-typed properties like this one can return null; the value-typed
        /// getters below always unbox the registered default.
        /// </summary>
        public static Style GetFocusVisualStyleItem(DependencyObject obj)
        {
            return (Style)obj.GetValue(FocusVisualStyleItemProperty);
        }

        /// <summary>
        /// Setters accept any DependencyObject, not only list boxes, because the properties are
        /// attached.
        /// </summary>
        public static void SetFocusVisualStyleItem(DependencyObject obj, Style value)
        {
            obj.SetValue(FocusVisualStyleItemProperty, value);
        }

        public static Thickness GetMarginItem(DependencyObject obj)
        {
            return (Thickness)obj.GetValue(MarginItemProperty);
        }

        public static void SetMarginItem(DependencyObject obj, Thickness value)
        {
            obj.SetValue(MarginItemProperty, value);
        }

        /// <summary>
        /// An unset width reads as 0, so callers cannot tell an unset value from an explicit 0.
        /// </summary>
        public static double GetWidthItem(DependencyObject obj)
        {
            return (double)obj.GetValue(WidthItemProperty);
        }

        public static void SetWidthItem(DependencyObject obj, double value)
        {
            obj.SetValue(WidthItemProperty, value);
        }

        public static double GetWidthActiveItem(DependencyObject obj)
        {
            return (double)obj.GetValue(WidthActiveItemProperty);
        }

        public static void SetWidthActiveItem(DependencyObject obj, double value)
        {
            obj.SetValue(WidthActiveItemProperty, value);
        }

        public static double GetHeightItem(DependencyObject obj)
        {
            return (double)obj.GetValue(HeightItemProperty);
        }

        public static void SetHeightItem(DependencyObject obj, double value)
        {
            obj.SetValue(HeightItemProperty, value);
        }

        public static double GetHeightActiveItem(DependencyObject obj)
        {
            return (double)obj.GetValue(HeightActiveItemProperty);
        }

        public static void SetHeightActiveItem(DependencyObject obj, double value)
        {
            obj.SetValue(HeightActiveItemProperty, value);
        }

        public static Brush GetBackgroundItemBrush(DependencyObject obj)
        {
            return (Brush)obj.GetValue(BackgroundItemBrushProperty);
        }

        public static void SetBackgroundItemBrush(DependencyObject obj, Brush value)
        {
            obj.SetValue(BackgroundItemBrushProperty, value);
        }

        /// <summary>
        /// The active-item brush is independent of BackgroundItemBrush; setting one neither falls
        /// back to nor copies the other.
        /// </summary>
        public static Brush GetBackgroundActiveItemBrush(DependencyObject obj)
        {
            return (Brush)obj.GetValue(BackgroundActiveItemBrushProperty);
        }

        public static void SetBackgroundActiveItemBrush(DependencyObject obj, Brush value)
        {
            obj.SetValue(BackgroundActiveItemBrushProperty, value);
        }

        public static CornerRadius GetCornerRadiusItem(DependencyObject obj)
        {
            return (CornerRadius)obj.GetValue(CornerRadiusItemProperty);
        }

        public static void SetCornerRadiusItem(DependencyObject obj, CornerRadius value)
        {
            obj.SetValue(CornerRadiusItemProperty, value);
        }

        public static CornerRadius GetCornerRadiusActiveItem(DependencyObject obj)
        {
            return (CornerRadius)obj.GetValue(CornerRadiusActiveItemProperty);
        }

        public static void SetCornerRadiusActiveItem(DependencyObject obj, CornerRadius value)
        {
            obj.SetValue(CornerRadiusActiveItemProperty, value);
        }
    }
}
