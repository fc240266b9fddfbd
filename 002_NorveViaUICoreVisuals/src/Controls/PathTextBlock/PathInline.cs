/*
 * Shows a path inside a PathTextBlock, shortened to fit that block's width. Its Text is coerced:
 * when a PathTextBlock ancestor exists, the text is measured in this element's font and passed to
 * StringTrimmer with the block's ActualWidth. The untrimmed text is written back to the block's
 * FullPath, and whether it was shortened to its IsTrimmed. Coercion runs again on Loaded and,
 * through the parent, on each resize.
 */
namespace NorveVia.UI.Core.Visuals.Controls.PathTextBlock
{
    using global::NorveVia.UI.Core.Visuals.Controls.PathTextBlock;
    using global::NorveVia.UI.Framework.UiKit.Extensions;
    using global::NorveVia.UI.Framework.UiKit.Localization;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public class PathInline : TextBlock
    {
        static PathInline()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PathInline), new FrameworkPropertyMetadata(typeof(PathInline)));
            
            // Every Text value now passes through CoerceTextValue. The existing change callback is
            // kept so normal TextBlock updates still happen, and the final true prohibits
            // animating Text.
            TextProperty.OverrideMetadata(
                typeof(PathInline), 
                new FrameworkPropertyMetadata(
                    string.Empty, FrameworkPropertyMetadataOptions.Inherits,
                    TextProperty.GetMetadata(typeof(PathInline)).PropertyChangedCallback,
                    new CoerceValueCallback(CoerceTextValue), 
                    true));
        }

        public PathInline()
        {
            FlowDirection = System.Windows.FlowDirection.LeftToRight;
            // Coercion needs the PathTextBlock ancestor, which FindVisualParent can only find once
            // this element is in the visual tree, so a value set before loading is coerced again
            // here.
            Loaded += (object o, RoutedEventArgs e) => CoerceValue(TextProperty);
        }

        private static object CoerceTextValue(DependencyObject d, object basevalue)
        {
            var inline = (PathInline)d;
            var pathTextBlock = inline.FindVisualParent<PathTextBlock>();
            // With no ancestor yet, or a null value, the text passes through untrimmed, and null
            // becomes empty.
            if (pathTextBlock != null && basevalue != null)
            {
                var text = basevalue.ToString();
                var typeface = new Typeface(
                    GetFontFamily(d), 
                    GetFontStyle(d), 
                    GetFontWeight(d), 
                    GetFontStretch(d));
                var currentCulture = LocalizationManager.DisplayCulture.CultureInfo;
                var flowDirection = GetFlowDirection(pathTextBlock);
                var fontSize = GetFontSize(d);
                var foreground = GetForeground(d);

                // Measures a candidate string as it would be drawn with this element's typeface,
                // size and brush, in the display culture and the block's flow direction. The width
                // includes trailing spaces and is rounded, so 120.4 becomes 120.
                double getMinimumAcceptableWidthOfText(string text)
                {
                    var formattedTextObj = new FormattedText(text,
                                                             currentCulture,
                                                             flowDirection,
                                                             typeface,
                                                             fontSize,
                                                             foreground);
                    return System.Math.Round(formattedTextObj.WidthIncludingTrailingWhitespace);
                }

                var trimmedString = StringTrimmer.Trim(text, pathTextBlock.ActualWidth, getMinimumAcceptableWidthOfText);
                // Coercion also writes to the parent, so FullPath holds the untrimmed value while
                // Text shows the shortened one.
                pathTextBlock.IsTrimmed = trimmedString != text;
                pathTextBlock.FullPath = text;

                return trimmedString;
            }

            return basevalue ?? string.Empty;
        }
    }
}
