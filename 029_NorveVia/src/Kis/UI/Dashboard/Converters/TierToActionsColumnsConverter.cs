/*
 * Returns how many columns the action tiles span. A two-column strategy with a free, standard or
 * SaaS product gives 2, any six-column strategy gives 3, and every other case gives 1.
 */
using System;
using System.Globalization;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.Dashboard.Converters
{
    public sealed class TierToActionsColumnsConverter : MultiValueConverterMarkupExtension<TierToActionsColumnsConverter>
    {
        public override object Convert(
            object[] values,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            var type = (ProductType)values[0];
            var strategy = (FlowGridStrategy)values[1];

            // For example, a column count of 2 with any other product type falls through to 1.
            if (strategy.ColumnCount == 2 && (type.IsFreeVersion() || type.IsStandard() || type.IsSaas()))
            {
                return 2;
            }
            if (strategy.ColumnCount == 6)
            {
                return 3;
            }
            return 1;
        }
    }
}
