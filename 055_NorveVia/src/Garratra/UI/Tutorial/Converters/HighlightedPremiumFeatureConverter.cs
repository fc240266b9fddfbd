/*
 * A XAML converter that returns the True property when the bound HighlightedPremiumFeature equals
 * the converter parameter, and the False property otherwise. Both arguments must be of that type,
 * or the guards reject them.
 */
using NorveVia.Ksde.UI.Tutorial.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using System;
using System.Globalization;

namespace NorveVia.Ksde.UI.Tutorial.Converters
{
    public sealed class HighlightedPremiumFeatureConverter : ValueConverterMarkupExtension<HighlightedPremiumFeatureConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Guard.Argument(value is HighlightedPremiumFeature);
            Guard.Argument(parameter is HighlightedPremiumFeature);

            var left = (HighlightedPremiumFeature)value;
            var right = (HighlightedPremiumFeature)parameter;
            // True and False are whatever objects the markup sets. An unset property yields null.
            return left == right ? True : False;
        }

        public object True { get; set; }
        public object False { get; set; }
    }
}
