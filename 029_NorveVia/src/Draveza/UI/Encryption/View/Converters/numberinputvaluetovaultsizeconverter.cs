/*
 * Binding converter that unwraps a NumberInputValueChangedEventArgs into its ValueRaw. Null passes
 * through unchanged, and any other value goes through Guard.EnsureIsInstanceOfType.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using System;
using System.Globalization;

namespace NorveVia.Kis.UI.Encryption.View.Converters;

#nullable enable

internal sealed class NumberInputValueToVaultSizeConverter : ValueConverterMarkupExtension<NumberInputValueToVaultSizeConverter>
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return value is null
            ? value
            : Guard.EnsureIsInstanceOfType<NumberInputValueChangedEventArgs>(value).ValueRaw;
    }
}
