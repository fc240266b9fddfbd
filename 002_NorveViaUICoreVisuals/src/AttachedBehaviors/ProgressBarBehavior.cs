/*
 * Declares four attached properties for a progress bar: a glow brush, a bar height, and the styles
 * for its state text and value text. Each registration passes explicit metadata, but the defaults
 * equal the type defaults (null or 0) and no callback is attached. They are pure storage, read by
 * whatever binds to them.
 */
using System.Windows;
using System.Windows.Media;

namespace NorveVia.UI.Core.Visuals.AttachedBehaviors
{
    public static class ProgressBarBehavior
    {
        public static readonly DependencyProperty GlowBrushProperty = DependencyProperty.RegisterAttached("GlowBrush", typeof(Brush), typeof(ProgressBarBehavior), new PropertyMetadata(default(Brush)));

        public static Brush GetGlowBrush(DependencyObject obj) => (Brush)obj.GetValue(GlowBrushProperty);

        public static void SetGlowBrush(DependencyObject obj, Brush value) => obj.SetValue(GlowBrushProperty, value);


        /// <summary>
        /// Although named Height, this is owned by ProgressBarBehavior, so it is distinct from
        /// FrameworkElement.Height. The literal 0d matters because the default must be a double: an
        /// int 0 would make registration throw.
        /// </summary>
        public static readonly DependencyProperty HeightProperty = DependencyProperty.RegisterAttached("Height", typeof(double), typeof(ProgressBarBehavior), new PropertyMetadata(0d));

        public static double GetHeight(DependencyObject obj) => (double)obj.GetValue(HeightProperty);

        public static void SetHeight(DependencyObject obj, double value) => obj.SetValue(HeightProperty, value);

        /// <summary>
        /// Holds a Style reference only; nothing here applies it to any text element.
        /// </summary>
        public static readonly DependencyProperty StateTextStyleProperty = DependencyProperty.RegisterAttached("StateTextStyle", typeof(Style), typeof(ProgressBarBehavior), new PropertyMetadata(default(Style)));

        public static Style GetStateTextStyle(DependencyObject obj) => (Style)obj.GetValue(StateTextStyleProperty);

        public static void SetStateTextStyle(DependencyObject obj, Style value) => obj.SetValue(StateTextStyleProperty, value);

        public static readonly DependencyProperty ValueTextStyleProperty = DependencyProperty.RegisterAttached("ValueTextStyle", typeof(Style), typeof(ProgressBarBehavior), new PropertyMetadata(default(Style)));

        public static Style GetValueTextStyle(DependencyObject obj) => (Style)obj.GetValue(ValueTextStyleProperty);

        public static void SetValueTextStyle(DependencyObject obj, Style value) => obj.SetValue(ValueTextStyleProperty, value);
    }
}
