/*
 * Selects which view-model command the tile's primary button runs. It follows the same branch
 * order as the caption selector, but the AntiTheftTileViewModel sits in slot 0, which moves the
 * mode and flags to slots 1 to 4. The command is read from the view model's ShowSellScreen,
 * SignInToMyK or Enable member, so each caption case is matched by a command case.
 */
using NorveVia.Kis.UI.Protection.ViewModel;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using System;

using A = NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions.MultiValueConverterMarkupExtension<NorveVia.Kis.UI.Protection.Converters.AntiTheft.PrimaryCommandSelector>;

namespace NorveVia.Kis.UI.Protection.Converters.AntiTheft
{
    public sealed class PrimaryCommandSelector : A
    {
        public override object? Convert(object[] values, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            AntiTheftTileViewModel? vm;
            Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode mode;
            bool isUserLoggedOff;
            bool isActive;
            bool isExpired;

            if (values == null ||
                values.Length != 5 ||
                values[0] is not AntiTheftTileViewModel vm0 ||
                values[1] is not Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode ||
                values[2] is not bool ||
                values[3] is not bool ||
                values[4] is not bool)
            {
                return System.Windows.DependencyProperty.UnsetValue;
            }

            vm = vm0;
            mode = (Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode)values[1];
            isActive = (bool)values[2];
            isUserLoggedOff = (bool)values[3];
            isExpired = (bool)values[4];

            if (mode != Platform.UI.Shell.Services.ProductFeatures.FeaturePromoMode.None)
            {
                return vm.ShowSellScreen;
            }

            if (isUserLoggedOff)
            {
                return vm.SignInToMyK;
            }

            // For example, logged on, inactive and not expired gives Enable, while inactive and
            // expired falls through to UnsetValue.
            if (isActive || !isExpired)
            {
                return vm.Enable;
            }

            return System.Windows.DependencyProperty.UnsetValue;
        }
    }
}
