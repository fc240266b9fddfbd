/*
 * Formats uint or ulong counts as short strings for dashboard bindings, and any other value yields
 * UnsetValue.
 */
using System.Windows;

using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.UiKit.Converters.NumberConverters;

namespace NorveVia.Kart.UI.Dashboard.Converters;

public sealed class UIntToShortStringConverter : BaseNumberToFormattedStringConverter
{
    public override object Convert(object value)
    {
        if (value is not uint and not ulong)
        {
            return DependencyProperty.UnsetValue;
        }

        ulong numValue = value switch
        {
            uint uintValue => uintValue,
            ulong ulongValue => ulongValue,
            _ => throw new UnexpectedValueException(value)
        };

        // From 999,950 upward, values are shown in millions, so 999,960 appears as 1.0M instead of
        // rounding to 1000.0K. For example, 1500 gives 1.5K and 999 stays 999. The F1 format uses
        // the current culture's decimal separator.
        return numValue switch
        {
            >= 999_950 => (numValue / 1_000_000.0).ToString("F1") + "M",
            >= 1000 => (numValue / 1_000.0).ToString("F1") + "K",
            _ => numValue.ToString(),
        };
    }
}
