/*
 * Declares attached properties that describe a scroll bar's look for each interaction state. They
 * cover the track's disabled background and size, the repeat-button brush, a thumb style, and the
 * thumb's background, corner radius and margin for the Disabled, Hover, Normal and Pressed states.
 * Every registration lacks metadata, so there are no callbacks, validation or inheritance. Nothing
 * here picks the variant that matches the current state; that is left to whatever reads the
 * values. Unset values come back as type defaults: null brushes and styles, 0 sizes, and zero
 * CornerRadius and Thickness.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;

namespace NorveVia.UI.Core.Visuals.AttachedBehaviors
{
    /// <summary>
    /// Silences StyleCop rule SA1600 for this class so the many undocumented Get and Set pairs
    /// raise no warnings. It has no effect at run time.
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1600:ElementsMustBeDocumented", Justification = "Дубликат документации")]
    public static class ScrollBarBehaviors
    {
        /// <summary>
        /// Only a disabled background is declared here; this class has no enabled counterpart.
        /// </summary>
        public static readonly DependencyProperty BackgroundDisabledProperty = DependencyProperty.RegisterAttached(
            "BackgroundDisabled",
            typeof(Brush),
            typeof(ScrollBarBehaviors));

        /// <summary>
        /// Returns null when unset, so consumers of the disabled background must handle a null
        /// brush.
        /// </summary>
        public static Brush GetBackgroundDisabled(DependencyObject obj) => (Brush)obj.GetValue(BackgroundDisabledProperty);

        public static void SetBackgroundDisabled(DependencyObject obj, Brush value) => obj.SetValue(BackgroundDisabledProperty, value);

        /// <summary>
        /// ScrollBarSize is a separate slot from the four state variants below, so setting
        /// ScrollBarSizeNormal does not change it, and the reverse also holds. When unset it reads
        /// as 0, which gives zero width or height to anything sized from it.
        /// </summary>
        public static readonly DependencyProperty ScrollBarSizeProperty = DependencyProperty.RegisterAttached(
            "ScrollBarSize",
            typeof(double),
            typeof(ScrollBarBehaviors));

        public static double GetScrollBarSize(DependencyObject obj) => (double)obj.GetValue(ScrollBarSizeProperty);

        public static void SetScrollBarSize(DependencyObject obj, double value) => obj.SetValue(ScrollBarSizeProperty, value);

        /// <summary>
        /// There is no validation callback, so negative or NaN sizes are stored unchanged. Any
        /// range check falls to the property that consumes the value.
        /// </summary>
        public static readonly DependencyProperty ScrollBarSizeDisabledProperty = DependencyProperty.RegisterAttached(
            "ScrollBarSizeDisabled",
            typeof(double),
            typeof(ScrollBarBehaviors));

        /// <summary>
        /// The double cast is safe when unset because WPF returns 0.0, not null. A null obj throws
        /// NullReferenceException.
        /// </summary>
        public static double GetScrollBarSizeDisabled(DependencyObject obj) => (double)obj.GetValue(ScrollBarSizeDisabledProperty);

        public static void SetScrollBarSizeDisabled(DependencyObject obj, double value) => obj.SetValue(ScrollBarSizeDisabledProperty, value);

        /// <summary>
        /// The Hover, Normal and Pressed sizes follow the same pattern. Each is independent, so
        /// anything switching between them sees 0 for any state left unset.
        /// </summary>
        public static readonly DependencyProperty ScrollBarSizeHoverProperty = DependencyProperty.RegisterAttached(
            "ScrollBarSizeHover",
            typeof(double),
            typeof(ScrollBarBehaviors));

        public static double GetScrollBarSizeHover(DependencyObject obj) => (double)obj.GetValue(ScrollBarSizeHoverProperty);

        public static void SetScrollBarSizeHover(DependencyObject obj, double value) => obj.SetValue(ScrollBarSizeHoverProperty, value);

        public static readonly DependencyProperty ScrollBarSizeNormalProperty = DependencyProperty.RegisterAttached(
            "ScrollBarSizeNormal",
            typeof(double),
            typeof(ScrollBarBehaviors));

        public static double GetScrollBarSizeNormal(DependencyObject obj) => (double)obj.GetValue(ScrollBarSizeNormalProperty);

        public static void SetScrollBarSizeNormal(DependencyObject obj, double value) => obj.SetValue(ScrollBarSizeNormalProperty, value);

        public static readonly DependencyProperty ScrollBarSizePressedProperty = DependencyProperty.RegisterAttached(
            "ScrollBarSizePressed",
            typeof(double),
            typeof(ScrollBarBehaviors));

        public static double GetScrollBarSizePressed(DependencyObject obj) => (double)obj.GetValue(ScrollBarSizePressedProperty);

        public static void SetScrollBarSizePressed(DependencyObject obj, double value) => obj.SetValue(ScrollBarSizePressedProperty, value);

        /// <summary>
        /// A single brush for the repeat buttons, with no per-state variants, unlike the thumb
        /// brushes below.
        /// </summary>
        public static readonly DependencyProperty RepeatButtonBrushProperty = DependencyProperty.RegisterAttached(
            "RepeatButtonBrush",
            typeof(Brush),
            typeof(ScrollBarBehaviors));

        public static Brush GetRepeatButtonBrush(DependencyObject obj) => (Brush)obj.GetValue(RepeatButtonBrushProperty);

        public static void SetRepeatButtonBrush(DependencyObject obj, Brush value) => obj.SetValue(RepeatButtonBrushProperty, value);

        /// <summary>
        /// Holds a Style reference only; nothing here applies it. If a Style's TargetType does not
        /// fit the element it is finally applied to, WPF throws when applying it.
        /// </summary>
        public static readonly DependencyProperty ThumbStyleProperty = DependencyProperty.RegisterAttached(
            "ThumbStyle",
            typeof(Style),
            typeof(ScrollBarBehaviors));

        public static Style GetThumbStyle(DependencyObject obj) => (Style)obj.GetValue(ThumbStyleProperty);

        public static void SetThumbStyle(DependencyObject obj, Style value) => obj.SetValue(ThumbStyleProperty, value);

        /// <summary>
        /// The four thumb background brushes mirror the four state sizes. An unset state brush
        /// reads as null, which draws nothing where it is used as a Background.
        /// </summary>
        public static readonly DependencyProperty ThumbBackgroundDisabledProperty = DependencyProperty.RegisterAttached(
            "ThumbBackgroundDisabled",
            typeof(Brush),
            typeof(ScrollBarBehaviors));

        public static Brush GetThumbBackgroundDisabled(DependencyObject obj) => (Brush)obj.GetValue(ThumbBackgroundDisabledProperty);

        public static void SetThumbBackgroundDisabled(DependencyObject obj, Brush value) => obj.SetValue(ThumbBackgroundDisabledProperty, value);

        public static readonly DependencyProperty ThumbBackgroundHoverProperty = DependencyProperty.RegisterAttached(
            "ThumbBackgroundHover",
            typeof(Brush),
            typeof(ScrollBarBehaviors));

        public static Brush GetThumbBackgroundHover(DependencyObject obj) => (Brush)obj.GetValue(ThumbBackgroundHoverProperty);

        public static void SetThumbBackgroundHover(DependencyObject obj, Brush value) => obj.SetValue(ThumbBackgroundHoverProperty, value);

        /// <summary>
        /// The Normal brush has no default either. When unset it reads as null, like the other
        /// state brushes.
        /// </summary>
        public static readonly DependencyProperty ThumbBackgroundNormalProperty = DependencyProperty.RegisterAttached(
            "ThumbBackgroundNormal",
            typeof(Brush),
            typeof(ScrollBarBehaviors));

        public static Brush GetThumbBackgroundNormal(DependencyObject obj) => (Brush)obj.GetValue(ThumbBackgroundNormalProperty);

        public static void SetThumbBackgroundNormal(DependencyObject obj, Brush value) => obj.SetValue(ThumbBackgroundNormalProperty, value);

        public static readonly DependencyProperty ThumbBackgroundPressedProperty = DependencyProperty.RegisterAttached(
            "ThumbBackgroundPressed",
            typeof(Brush),
            typeof(ScrollBarBehaviors));

        public static Brush GetThumbBackgroundPressed(DependencyObject obj) => (Brush)obj.GetValue(ThumbBackgroundPressedProperty);

        public static void SetThumbBackgroundPressed(DependencyObject obj, Brush value) => obj.SetValue(ThumbBackgroundPressedProperty, value);

        /// <summary>
        /// One CornerRadius per state. Unset values are zero on all corners, which gives square
        /// thumb corners in that state when a Border binds to them.
        /// </summary>
        public static readonly DependencyProperty ThumbCornerRadiusDisabledProperty = DependencyProperty.RegisterAttached(
            "ThumbCornerRadiusDisabled",
            typeof(CornerRadius),
            typeof(ScrollBarBehaviors));

        public static CornerRadius GetThumbCornerRadiusDisabled(DependencyObject obj) => (CornerRadius)obj.GetValue(ThumbCornerRadiusDisabledProperty);

        public static void SetThumbCornerRadiusDisabled(DependencyObject obj, CornerRadius value) => obj.SetValue(ThumbCornerRadiusDisabledProperty, value);

        public static readonly DependencyProperty ThumbCornerRadiusHoverProperty = DependencyProperty.RegisterAttached(
            "ThumbCornerRadiusHover",
            typeof(CornerRadius),
            typeof(ScrollBarBehaviors));

        public static CornerRadius GetThumbCornerRadiusHover(DependencyObject obj) => (CornerRadius)obj.GetValue(ThumbCornerRadiusHoverProperty);

        public static void SetThumbCornerRadiusHover(DependencyObject obj, CornerRadius value) => obj.SetValue(ThumbCornerRadiusHoverProperty, value);

        public static readonly DependencyProperty ThumbCornerRadiusNormalProperty = DependencyProperty.RegisterAttached(
            "ThumbCornerRadiusNormal",
            typeof(CornerRadius),
            typeof(ScrollBarBehaviors));

        public static CornerRadius GetThumbCornerRadiusNormal(DependencyObject obj) => (CornerRadius)obj.GetValue(ThumbCornerRadiusNormalProperty);

        public static void SetThumbCornerRadiusNormal(DependencyObject obj, CornerRadius value) => obj.SetValue(ThumbCornerRadiusNormalProperty, value);

        public static readonly DependencyProperty ThumbCornerRadiusPressedProperty = DependencyProperty.RegisterAttached(
            "ThumbCornerRadiusPressed",
            typeof(CornerRadius),
            typeof(ScrollBarBehaviors));

        public static CornerRadius GetThumbCornerRadiusPressed(DependencyObject obj) => (CornerRadius)obj.GetValue(ThumbCornerRadiusPressedProperty);

        public static void SetThumbCornerRadiusPressed(DependencyObject obj, CornerRadius value) => obj.SetValue(ThumbCornerRadiusPressedProperty, value);

        /// <summary>
        /// One Thickness per state, zero on every side when unset. These are separate from the
        /// thumb's own FrameworkElement.Margin.
        /// </summary>
        public static readonly DependencyProperty ThumbMarginDisabledProperty = DependencyProperty.RegisterAttached(
            "ThumbMarginDisabled",
            typeof(Thickness),
            typeof(ScrollBarBehaviors));

        public static Thickness GetThumbMarginDisabled(DependencyObject obj) => (Thickness)obj.GetValue(ThumbMarginDisabledProperty);

        public static void SetThumbMarginDisabled(DependencyObject obj, Thickness value) => obj.SetValue(ThumbMarginDisabledProperty, value);

        public static readonly DependencyProperty ThumbMarginHoverProperty = DependencyProperty.RegisterAttached(
            "ThumbMarginHover",
            typeof(Thickness),
            typeof(ScrollBarBehaviors));

        public static Thickness GetThumbMarginHover(DependencyObject obj) => (Thickness)obj.GetValue(ThumbMarginHoverProperty);

        public static void SetThumbMarginHover(DependencyObject obj, Thickness value) => obj.SetValue(ThumbMarginHoverProperty, value);

        public static readonly DependencyProperty ThumbMarginNormalProperty = DependencyProperty.RegisterAttached(
            "ThumbMarginNormal",
            typeof(Thickness),
            typeof(ScrollBarBehaviors));

        public static Thickness GetThumbMarginNormal(DependencyObject obj) => (Thickness)obj.GetValue(ThumbMarginNormalProperty);

        public static void SetThumbMarginNormal(DependencyObject obj, Thickness value) => obj.SetValue(ThumbMarginNormalProperty, value);

        public static readonly DependencyProperty ThumbMarginPressedProperty = DependencyProperty.RegisterAttached(
            "ThumbMarginPressed",
            typeof(Thickness),
            typeof(ScrollBarBehaviors));

        public static Thickness GetThumbMarginPressed(DependencyObject obj) => (Thickness)obj.GetValue(ThumbMarginPressedProperty);

        /// <summary>
        /// Like every setter here, this writes a local value, which outranks values from style
        /// setters and triggers for the same attached property on that object.
        /// </summary>
        public static void SetThumbMarginPressed(DependencyObject obj, Thickness value) => obj.SetValue(ThumbMarginPressedProperty, value);
    }
}
