/*
 * Multi-value converter that picks how many columns an offer spans from the grid strategy's column
 * count, a single-offer flag and a tier number.
 */
using System;
using System.Globalization;
using JetBrains.Annotations;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.Dashboard.Converters
{
    [UsedImplicitly]
    public sealed class OfferToColumnsConverter : MultiValueConverterMarkupExtension<OfferToColumnsConverter>
    {
        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var strategy = (FlowGridStrategy)values[0];
            var columnsCount = strategy.ColumnCount;
            // The pattern match treats null or a non-bool as false, whereas the casts on the first
            // and third values throw on a wrong type.
            var isSingleOffer = values[1] is true;
            var tier = (int)values[2];

            if (isSingleOffer && columnsCount == 2)
            {
                return 2;
            }

            if ((tier == 1 || tier == 2) && columnsCount == 6)
            {
                return 3;
            }

            return columnsCount == 6 ? 2 : 1;
        }
    }
}
