/*
 * Produces the localized footer status text from the same four bound values and in the same
 * priority order as the bullet converter, so each bullet is paired with its text: not signed in,
 * on, or off. Each string is looked up by key, with the feature name passed alongside it.
 */
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using System;

using A = NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions.MultiValueConverterMarkupExtension<NorveVia.Kis.UI.Protection.Converters.AntiTheft.FooterTextConverter>;

namespace NorveVia.Kis.UI.Protection.Converters.AntiTheft
{
    public sealed class FooterTextConverter : A
    {
        public override object? Convert(object[] values, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode mode;
            bool isActive;
            bool isUserLoggedOff;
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
            isActive = (bool)values[1];
            isUserLoggedOff = (bool)values[2];
            isExpired = (bool)values[3];

            if (mode != Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode.None)
            {
                return System.Windows.DependencyProperty.UnsetValue;
            }

            // Logged off is checked before active, so a state that is both active and logged off
            // (true, true) shows the not-signed-in text.
            if (isUserLoggedOff)
            {
                return Resolve("Tile_Status_NotSignedIn");
            }

            if (isActive)
            {
                return Resolve("Tile_Status_On");
            }

            if (isExpired)
            {
                return Resolve("Tile_Status_Off");
            }

            // Reached when the user is logged on and the feature is neither active nor expired;
            // the footer then has no text.
            return System.Windows.DependencyProperty.UnsetValue;
        }

        /// <summary>
        /// Every key in this converter is passed with the fixed AntiTheft argument to the
        /// localization provider.
        /// </summary>
        private string Resolve(string key) => LocalizedResourcesProvider.GetResourceStringWithParam(key, "AntiTheft");
    }
}
