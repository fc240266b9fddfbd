/*
 * Maps a FlowGridStrategy bound value to a column count for the dashboard grid, giving three
 * columns only for one specific breakpoint width and one column otherwise.
 */
using System;
using System.Globalization;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.Dashboard.Converters;

public sealed class FlowGridStrategyToColumnsConverter : ValueConverterMarkupExtension<FlowGridStrategyToColumnsConverter>
{
    public override Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
    {
        FlowGridStrategy strategy = Guard.EnsureIsInstanceOfType<FlowGridStrategy>(value); 
        // A strategy whose FromWidth is exactly 1625 yields 3; any other width, such as 1200,
        // yields 1.
        return strategy.FromWidth switch
        {
            1625 => 3,
            _ => 1
        };
    }
}
