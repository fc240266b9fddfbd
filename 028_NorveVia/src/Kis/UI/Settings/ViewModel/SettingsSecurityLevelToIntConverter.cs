/*
 * Converts a SettingsSecurityLevel to an integer for a WPF binding and back: Low gives 0,
 * Recommended gives 2, and every other level gives 1. The reverse truncates a double and maps 1,
 * or any number without its own case, to Invalid.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Settings.ViewModel;

[ValueConversion(typeof(SettingsSecurityLevel), typeof(int))]
internal class SettingsSecurityLevelToIntConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        Guard.ArgumentIsInstanceOfType<SettingsSecurityLevel>(value, "value is SettingsSecurityLevel"/*DO NOT LOCALIZE*/);

        var securityLevel = (SettingsSecurityLevel)value;
        switch (securityLevel)
        {
            case SettingsSecurityLevel.Invalid:
                return 1;
            case SettingsSecurityLevel.Custom:
                return 1;
            case SettingsSecurityLevel.Low:
                return 0;
            case SettingsSecurityLevel.Recommended:
                return 2;
            default:
                return 1;
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // The value must be a boxed double, or the unboxing cast throws; 1.9 truncates to 1, which
        // maps to Invalid, so Custom does not survive a round trip.
        var intValue = (int)(double)value;
        switch (intValue)
        {
            case 1:
                return SettingsSecurityLevel.Invalid;
            case 0:
                return SettingsSecurityLevel.Low;
            case 2:
                return SettingsSecurityLevel.Recommended;
            default:
                return SettingsSecurityLevel.Invalid;
        }
    }
}
