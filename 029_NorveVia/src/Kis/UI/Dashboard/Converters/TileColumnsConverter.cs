using System;
using System.Globalization;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.Dashboard.Converters
{
    /// <summary>
    /// Количество колонок в конкретном плитке
    /// </summary>
    public class TileColumnsConverter : MultiValueConverterMarkupExtension<TileColumnsConverter>
    {
        public override object Convert( object[] values, Type targetType, object parameter, CultureInfo culture )
        {
            // values[0] must box an int and values[1] a uint, or the unboxing throws.
            var colSpan = (int) values[ 0 ];
            var numberOfTilesInSetForCurrentTier = (uint) values[ 1 ]; 
            // A one-column tile widens to 2 when its tier has more than one tile, e.g. colSpan 1
            // with 3 tiles gives 2.
            return colSpan == 1 && numberOfTilesInSetForCurrentTier > 1 ? 2 : colSpan; // при виджетах 2х1 и 1х1 в Dashboard надо перетекать в одну колонку
        }
    }
}
