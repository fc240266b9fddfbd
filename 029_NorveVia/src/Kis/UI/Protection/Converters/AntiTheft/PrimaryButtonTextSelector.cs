/*
 * Picks the localized caption for the tile's primary button from four bound values: promo mode,
 * then the active, logged-off and expired flags by slot. A promo mode other than None gives the
 * enable caption, and so does any state that can be enabled. A logged-off user gets the sign-in
 * caption. Only an inactive, expired, signed-in state leaves the caption unset.
 */
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using System;

using A = NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions.MultiValueConverterMarkupExtension<NorveVia.Kis.UI.Protection.Converters.AntiTheft.PrimaryButtonTextSelector>;

namespace NorveVia.Kis.UI.Protection.Converters.AntiTheft
{
    public sealed class PrimaryButtonTextSelector : A
    {
        public override object? Convert(object[] values, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode mode;
            bool isUserLoggedOff;
            bool isActive;
            bool isExpired;

            if (values == null ||
                values.Length != 4 ||
                values[0] is not Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode ||
                values[1] is not bool ||
                values[2] is not bool ||
                values[3] is not bool)
            {
                return System.Windows.DependencyProperty.UnsetValue;
            }

            mode = (Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode)values[0];
            // Slot 1 is the active flag and slot 2 the logged-off flag, the same order the footer
            // converters use, even though the locals are declared the other way round.
            isActive = (bool)values[1];
            isUserLoggedOff = (bool)values[2];
            isExpired = (bool)values[3];

            if (mode != Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode.None)
            {
                return Resolve("Tile_Enable");
            }

            if (isUserLoggedOff)
            {
                return Resolve("Tile_SignInToMyK");
            }

            if (isActive || !isExpired)
            {
                return Resolve("Tile_Enable");
            }

            return System.Windows.DependencyProperty.UnsetValue;
        }

        private string Resolve(string key) => LocalizedResourcesProvider.GetResourceStringWithParam(key, "AntiTheft");
    }
}
