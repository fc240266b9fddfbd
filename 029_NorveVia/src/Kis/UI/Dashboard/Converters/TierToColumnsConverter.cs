using System;
using System.Globalization;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.Dashboard.Converters
{

    /// <summary>
    /// Расчет количества тайлов
    /// </summary>
    public class TierToColumnsConverter: MultiValueConverterMarkupExtension<TierToColumnsConverter>
    {
        public override object Convert( object[] values, Type targetType, object parameter, CultureInfo culture )
        {
            // Unboxing casts: values must arrive as uint and FlowGridStrategy, or Convert
            // throws.
            var length = (uint) values[ 0 ];
            var isChangedMode = values[ 1 ];
            var appliedStrategy = (FlowGridStrategy) values[ 2 ];

            // Only a strategy whose FromWidth is exactly 1625 gives 3 columns; every other
            // strategy gives 1.
            return appliedStrategy.FromWidth == 1625 ? 3u : 1u; // при виджетах 2х1 и 1х1 в Dashboard надо перетекать в одну колонку
        }
    }
}
