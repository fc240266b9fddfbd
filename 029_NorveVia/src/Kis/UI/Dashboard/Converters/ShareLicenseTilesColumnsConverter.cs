/*
 * Chooses how many columns the share-license tiles use from the available width and the number of
 * visible tiles.
 */
using System;
using System.Globalization;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.Dashboard.Converters;

public sealed class ShareLicenseTilesColumnsConverter : MultiValueConverterMarkupExtension<ShareLicenseTilesColumnsConverter>
{
    public override Object Convert(Object[] values, Type targetType, Object parameter, CultureInfo culture)
    {
        Double width = (Double)values[0];
        Int32 visibleItemsCount = (Int32)values[1];
        
        // With more than 330 units of width and exactly three tiles, the result is 2 instead of
        // the 3 the clamp would give.
        if (width > 330 && visibleItemsCount == 3)
        {
            return 2;
        }

        // Counts below 2 become 2 and counts above 3 become 3; for example, 1 gives 2 and 5 gives
        // 3.
        return Math.Clamp(visibleItemsCount, 2, 3);
    }
}
