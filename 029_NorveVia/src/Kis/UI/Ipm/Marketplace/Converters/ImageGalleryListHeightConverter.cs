/*
 * Converts a window width into a gallery list height that grows in proportion to the width and is
 * clamped between the configurable minimum and maximum heights.
 */
using System;
using System.Globalization;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using ValueConverter = NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions.ValueConverterMarkupExtension<NorveVia.Kis.UI.Ipm.Marketplace.Converters.ImageGalleryListHeightConverter>;

namespace NorveVia.Kis.UI.Ipm.Marketplace.Converters;

public sealed class ImageGalleryListHeightConverter : ValueConverter
{
    private const double AdaptiveWidthBegin = 670;

    public double MinScalableHeight { get; set; } = 200;
    public double MaxScalableHeight { get; set; } = 280;

    public override object Convert(
        object value,
        Type targetType,
        object parameter,
        CultureInfo culture)
    {
        var activeWindowSize = (double)value;

        // At width 670 the height equals the minimum; for example, width 804 gives 200 × 804 / 670
        // = 240.
        var height = MinScalableHeight * (activeWindowSize / AdaptiveWidthBegin);

        // With the defaults, widths below 670 clamp to 200 and widths above 938 clamp to 280.
        return Math.Clamp(height, MinScalableHeight, MaxScalableHeight);
    }
}
