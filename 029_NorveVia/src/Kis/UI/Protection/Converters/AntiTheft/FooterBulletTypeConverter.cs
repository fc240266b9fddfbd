/*
 * Maps a four-value binding (promo mode, then active, logged-off and expired flags) to the status
 * bullet in a tile footer. Values are checked by position and type, then tested in a fixed
 * priority: a promo mode other than None gives no bullet, logged off outranks active, and active
 * outranks expired. When no case applies, DependencyProperty.UnsetValue is returned, so the
 * binding uses its fallback or default value.
 */
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using NorveVia.UI.Framework.UiKit.Controls;
using System;

using A = NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions.MultiValueConverterMarkupExtension<NorveVia.Kis.UI.Protection.Converters.AntiTheft.FooterBulletTypeConverter>;

namespace NorveVia.Kis.UI.Protection.Converters.AntiTheft
{
    public sealed class FooterBulletTypeConverter : A
    {
        public override object? Convert(object[] values, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode mode;
            bool isActive;
            bool isUserLoggedOff;
            bool isExpired;

            // Any missing, extra or wrongly typed value, including a null in a slot, fails these
            // checks and leaves the bullet unset instead of throwing on the casts below.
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

            if (isUserLoggedOff)
            {
                return StatusBulletType.Warning;
            }

            if (isActive)
            {
                return StatusBulletType.Success;
            }

            if (isExpired)
            {
                return StatusBulletType.Error;
            }

            return System.Windows.DependencyProperty.UnsetValue;
        }
    }
}
