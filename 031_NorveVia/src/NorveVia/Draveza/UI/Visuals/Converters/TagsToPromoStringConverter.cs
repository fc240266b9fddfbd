/*
 * Builds a localized message naming the one or two licensing tiers a feature will become available
 * in. It takes a multi-binding where values[0] is the status bar feature mode and values[1] is the
 * list of tier names. The mode picks between two resource key variants. The tier count picks the
 * message format.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;

using NorveVia.Kis.UI.Visuals.Controls.StatusBar;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.Visuals.Converters
{
    /// <summary>
    /// Конвертер, строящий строку на основе имён доступных уровней КФ и режима подстановки
    /// </summary>
    public sealed class TagsToPromoStringConverter : MultiValueConverterMarkupExtension<TagsToPromoStringConverter>
    {

        /// <inheritdoc/>
        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            StatusBarFeatureMode featureMode;
            IList<string> tierNames;
            // Both values must be present and of the expected types; otherwise the binding gets
            // UnsetValue, which WPF treats as "no value" and replaces with the fallback.
            if (values is { Length: >= 2 } && values[0] is StatusBarFeatureMode mode && values[1] is IList<string> names)
            {
                featureMode = mode;
                tierNames = names;
            }
            else
            {
                return DependencyProperty.UnsetValue;
            }

            // Promo mode uses the base resource key; any other mode appends "_LimitedAccess", e.g.
            // two tiers outside promo look up
            // "LicensingStatus_WillBeAvailableInTwoTiers_LimitedAccess".
            var suffix = featureMode == StatusBarFeatureMode.Promo ? string.Empty : "_LimitedAccess";
            // An empty list has no tier to name, so it yields UnsetValue rather than reaching the
            // switch and throwing.
            if (tierNames.Count <= 0)
            {
                return DependencyProperty.UnsetValue;
            }

            // One tier fills TierName and two fill FirstTierName and SecondTierName in list order,
            // all from the "Common" resource group; three or more throw UnexpectedValueException
            // carrying a dump of the list.
            return tierNames.Count switch
                   {
                       1 => LocalizedResourcesProvider.GetResourceStringWithParam($"LicensingStatus_WillBeAvailableInSingleTier{suffix}", "Common", ("TierName", tierNames[0])),
                       2 => LocalizedResourcesProvider.GetResourceStringWithParam($"LicensingStatus_WillBeAvailableInTwoTiers{suffix}", "Common", ("FirstTierName", tierNames[0]), ("SecondTierName", tierNames[1])),
                       _ => throw new UnexpectedValueException(tierNames.Count, $"Unexpected number of available tiers: {tierNames.Dump(false, false)}", "tiers.Count")
                   };
        }

    }
}
