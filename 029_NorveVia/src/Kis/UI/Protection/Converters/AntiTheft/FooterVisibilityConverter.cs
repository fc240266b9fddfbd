/*
 * Decides whether the tile footer is shown from three bound values: promo mode, an active flag and
 * an expired flag. It returns a boxed bool, true only when the mode is None and at least one flag
 * is set.
 */
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using System;

using A = NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions.MultiValueConverterMarkupExtension<NorveVia.Kis.UI.Protection.Converters.AntiTheft.FooterVisibilityConverter>;

namespace NorveVia.Kis.UI.Protection.Converters.AntiTheft
{
    public sealed class FooterVisibilityConverter : A
    {
        public override object? Convert(object[] values, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode mode;
            bool hasActive;
            bool hasExpired;

            if (values == null ||
                values.Length != 3 ||
                values[0] is not Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode ||
                values[1] is not bool ||
                values[2] is not bool)
            {
                return System.Windows.DependencyProperty.UnsetValue;
            }

            mode = (Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode)values[0];
            hasActive = (bool)values[1];
            hasExpired = (bool)values[2];

            // For example, None with (false, true) gives true, and None with (false, false) gives
            // false. Any other mode gives false whatever the flags, which matches the bullet and
            // text converters leaving their values unset outside None.
            return mode == Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode.None && (hasActive || hasExpired);
        }
    }
}
