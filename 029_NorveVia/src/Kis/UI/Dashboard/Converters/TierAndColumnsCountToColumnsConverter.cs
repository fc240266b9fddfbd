/*
 * Maps a product type and grid strategy to a column count by matching the strategy's starting
 * width exactly. Regular or Free at width 1625 gets 3. Ultimate at 1190, or Ultimate at 1625 with
 * a single-column strategy, gets 2. Every other case gets 1.
 */
using System;
using System.Globalization;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.Dashboard.Converters;

public class TierAndColumnsCountToColumnsConverter : MultiValueConverterMarkupExtension
<TierAndColumnsCountToColumnsConverter>
{
    public override object Convert(
        object[] values,
        Type targetType,
        object parameter,
        CultureInfo culture)
    {
        // Left untyped and compared through Equals, so a value that is not a ProductType simply
        // falls through to 1.
        var type = values[0];
        var strategy = (FlowGridStrategy)values[1];

        if ((type.Equals(ProductType.Regular) || type.Equals(ProductType.Free)) &&
            strategy.FromWidth == (double)1625)
            return 3;

        if (type.Equals(ProductType.Ultimate) &&
            strategy.FromWidth == (double)1190)
            return 2;

        if (type.Equals(ProductType.Ultimate) &&
            strategy.ColumnCount == 1 &&
            strategy.FromWidth == (double)1625)
            return 2;

        return 1;
    }
}
