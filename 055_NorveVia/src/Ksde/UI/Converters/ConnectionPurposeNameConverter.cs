/*
 * Turns a ConnectionPurpose into its localized name by passing its LocalizationId to the
 * prefixed-string base converter, under the MainWindow scope with the prefix "purpose_".
 */
using System;
using System.Globalization;
using System.Windows;

using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Visuals.Converters.EnumConverters;

namespace NorveVia.Ksde.UI.Converters;

/// <summary>
/// Localizes purpose name from ConnectionPurpose.
/// </summary>
public sealed class ConnectionPurposeNameConverter : EnumToPrefixedStringConverter
{
    public override object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        if (value is not ConnectionPurpose purpose)
        {
            return DependencyProperty.UnsetValue;
        }

        // Scope and Prefix are instance state, reset on every call before delegating to the base
        // converter.
        Scope = "MainWindow";
        Prefix = "purpose_";

        return base.Convert(purpose.LocalizationId, targetType, parameter, culture);
    }
}
