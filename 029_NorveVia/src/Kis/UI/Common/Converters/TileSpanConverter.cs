using System.Windows;

namespace NorveVia.Kis.UI.common.Converters
{
    /// <summary>
    /// How many columns of a tiles grid a tile takes: a fixed count, or a dynamic span that follows
    /// the room the grid leaves. Tiles set it on themselves; the grid reads the attached values.
    /// </summary>
    public static class TileSpanConverter
    {
        public static readonly DependencyProperty SpanProperty = DependencyProperty.RegisterAttached(
            "Span", typeof(int), typeof(TileSpanConverter), new FrameworkPropertyMetadata(1));

        public static readonly DependencyProperty IsDynamicSpanProperty = DependencyProperty.RegisterAttached(
            "IsDynamicSpan", typeof(bool), typeof(TileSpanConverter), new FrameworkPropertyMetadata(false));

        public static int GetSpan(DependencyObject element) => (int)element.GetValue(SpanProperty);

        public static bool GetIsDynamicSpan(DependencyObject element) => (bool)element.GetValue(IsDynamicSpanProperty);

        public static void SetStaticSpan(DependencyObject tile, int span)
        {
            tile.SetValue(IsDynamicSpanProperty, false);
            tile.SetValue(SpanProperty, span);
        }

        public static void SetDynamicSpan(DependencyObject tile) => tile.SetValue(IsDynamicSpanProperty, true);
    }
}
