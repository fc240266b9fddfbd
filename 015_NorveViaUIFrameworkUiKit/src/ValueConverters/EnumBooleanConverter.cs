using System;
using System.Globalization;
using System.Windows.Data;

namespace NorveVia.UI.Framework.UiKit.ValueConverters
{
    /// <summary>
    /// True when the bound enum value equals the parameter; back, a checked box gives the parameter
    /// and an unchecked one leaves the source as it is.
    /// </summary>
    public sealed class EnumBooleanConverter : IValueConverter
    {
        public static readonly EnumBooleanConverter Instance = new EnumBooleanConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value != null && value.Equals(parameter);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is true ? parameter : Binding.DoNothing;
    }
}
