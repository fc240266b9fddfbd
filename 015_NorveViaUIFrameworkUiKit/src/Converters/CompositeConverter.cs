using System;
using System.Globalization;
using System.Windows.Data;

namespace NorveVia.UI.Framework.UiKit.Converters
{
    /// <summary>
    /// The composition of the given converters, read as f(g(x)): the last one converts first and
    /// each earlier one takes the result of the one after it.
    /// </summary>
    public sealed class CompositeConverter : IValueConverter
    {
        private readonly IValueConverter[] _converters;

        public CompositeConverter(params IValueConverter[] converters)
        {
            _converters = converters ?? throw new ArgumentNullException(nameof(converters));
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            for (int i = _converters.Length - 1; i >= 0; i--)
            {
                value = _converters[i].Convert(value, targetType, parameter, culture);
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            foreach (var converter in _converters)
            {
                value = converter.ConvertBack(value, targetType, parameter, culture);
            }

            return value;
        }
    }
}
