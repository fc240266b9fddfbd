/*
 * Picks a per-item integer from a FlowGridStrategy (values[0]) and the current item count
 * (values[1]), returning 1 by default and a larger value only for a 12-column strategy. Both
 * inputs are cast directly, so any other types in those slots throw.
 */
using System;
using System.Globalization;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.Licensing.Converters;

public sealed class DevicesToColumnsConverter : MultiValueConverterMarkupExtension<DevicesToColumnsConverter>
{
    /// <inheritdoc />
    public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        var stategy = (FlowGridStrategy)values[0];
        var columns = stategy.ColumnCount;
        var currentFlowGridItemsCount = (int)values[1];

        // Any strategy with 2 columns gives 1, whatever the item count.
        if (columns == 2)
        {
            return 1;
        }
        else
        {
            // With 12 columns the results divide evenly: 12/6 = 2, 12/4 = 3, 12/3 = 4. A count of
            // 0, 1 or 2 therefore gets 6, exactly 3 gets 4, and 4 or more gets 3.
            if ((currentFlowGridItemsCount < 3) && (columns == 12))
            {
                return 6;
            }
            else if ((currentFlowGridItemsCount == 3) && (columns == 12))
            {
                return 4;
            }
            else if ((currentFlowGridItemsCount > 3) && (columns == 12))
            {
                return 3;
            }
        }
        // Reached for every column count other than 2 or 12.
        return 1;
    }
}
