/*
 * Turns a FeaturePromoMode value into the StatusBarFeatureMode that the status bar uses, as a
 * value converter that can be used from markup.
 */
using System;
using System.Windows.Markup;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.Kis.UI.Visuals.Controls.StatusBar;

namespace NorveVia.Kis.UI.Common.Converters
{
    public sealed class PromoModeToStatusBarFeatureModeConverter : ValueConverterMarkupExtension<PromoModeToStatusBarFeatureModeConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The two guards run before the cast below, which would otherwise throw on a null
            // value or on one that is not a FeaturePromoMode.
            Guard.ArgumentIsNotNull<object>(value, null, nameof(value));
            Guard.ArgumentIsInstanceOfType<FeaturePromoMode>(value, null, nameof(value));

            var promoMode = (FeaturePromoMode)value;
            // The names shift by one step: Undefined maps to Normal, and the enum's Normal maps to
            // PromoOff. Any other value, such as an integer cast to the enum that it does not
            // declare, throws UnexpectedValueException.
            return promoMode switch
            {
                FeaturePromoMode.Undefined => StatusBarFeatureMode.Normal,
                FeaturePromoMode.Normal => StatusBarFeatureMode.PromoOff,
                FeaturePromoMode.Promo => StatusBarFeatureMode.PromoOn,
                _ => throw new UnexpectedValueException(promoMode, null, nameof(promoMode))
            };
        }
    }
}
