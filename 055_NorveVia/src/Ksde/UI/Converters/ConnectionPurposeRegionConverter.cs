/*
 * Turns the region code of a ConnectionPurpose into a localized country name through the base
 * converter, under the MainWindow scope with the prefix "country_".
 */
using System;
using System.Globalization;
using System.Windows;

using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Visuals.Converters.EnumConverters;

namespace NorveVia.Ksde.UI.Converters;

/// <summary>
/// Localizes region from ConnectionPurpose.
/// </summary>
public sealed class ConnectionPurposeRegionConverter : EnumToPrefixedStringConverter
{
    public override object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        if (value is not ConnectionPurpose purpose)
        {
            return DependencyProperty.UnsetValue;
        }

        // Purposes without a region, such as Gaming, return an empty string with no lookup. The
        // full display converter then trims the leftover space.
        if (string.IsNullOrEmpty(purpose.Region))
        {
            return "";
        }

        Scope = "MainWindow";
        Prefix = "country_";
        object? result = base.Convert(purpose.Region, targetType, parameter, culture);

        return result;
    }
}
