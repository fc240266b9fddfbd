/*
 * Multi-value converter that shows the phone promo view model only while its panel is expanded.
 */
using System;
using System.Globalization;
using System.Windows;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel;
using NorveVia.Kis.UI.WhoCalls.ViewModel;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.Converters
{
    public sealed class WhoCallsPromoNotificationConverter : MultiValueConverterMarkupExtension<WhoCallsPromoNotificationConverter>
    {
        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // The values: 
            // 1: IsExpanded
            // 2: WhoCallsPromoNotificationViewModel

            if (values != null && values.Length >= 2 && values[0] is bool isExpanded 
                && values[1] is WhoCallsPromoNotificationViewModel viewModel)
            {
                // {true, vm} yields vm and {false, vm} yields null. Values past the second are
                // ignored.
                return isExpanded ? viewModel : null;
            }
            // Reached when values is null, has fewer than two items or holds the wrong types.
            // UnsetValue makes WPF fall back to the binding's fallback or default value.
            return DependencyProperty.UnsetValue;
        }
    }
}
