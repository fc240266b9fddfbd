/*
 * Reports whether the tile is blocked, based on the promo mode and a license-expired flag. It
 * returns a boxed bool, or UnsetValue when the two values are missing or of the wrong type.
 */
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using System;

using A = NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions.MultiValueConverterMarkupExtension<NorveVia.Kis.UI.Protection.Converters.AntiTheft.IsTileBlockedConverter>;

namespace NorveVia.Kis.UI.Protection.Converters.AntiTheft
{
    public sealed class IsTileBlockedConverter : A
    {
        public override object? Convert(object[] values, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode mode;
            bool isLicenseExpired;

            if (values == null ||
                values.Length != 2 ||
                values[0] is not Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode ||
                values[1] is not bool)
            {
                return System.Windows.DependencyProperty.UnsetValue;
            }

            mode = (Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode)values[0];
            isLicenseExpired = (bool)values[1];

            // Either condition alone blocks the tile. A promo mode other than None blocks it even
            // with an unexpired license, and None with an expired license also blocks it. Only
            // None with false gives false.
            return mode != Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode.None || isLicenseExpired;
        }
    }
}
