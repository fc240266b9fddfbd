using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace NorveVia.UI.Core
{
    /// <summary>
    /// Half of a number; to a corner radius target, a uniform radius of that half (a window's
    /// corners from its caption height).
    /// </summary>
    public sealed class HalfValueConverter : IValueConverter
    {
        public static readonly HalfValueConverter Instance = new HalfValueConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not IConvertible)
            {
                return DependencyProperty.UnsetValue;
            }

            var half = System.Convert.ToDouble(value, culture) / 2;
            return targetType == typeof(CornerRadius) ? new CornerRadius(half) : half;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
