using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace NorveVia.UI.Framework.Extensions
{
    /// <summary>
    /// One-way converters over any value, for markup (<c>{x:Static ObjectConverters.IsNotNull}</c>).
    /// </summary>
    public static class ObjectConverters
    {
        public static readonly IValueConverter IsNotNull = new OneWayConverter(value => value != null);

        /// <summary>
        /// A string is not empty when it has a character; any other value when it is not null.
        /// </summary>
        public static readonly IValueConverter IsNotEmpty = new OneWayConverter(value => value is string text ? text.Length > 0 : value != null);

        /// <summary>
        /// Content for a popup's child: an element as it is, any other value inside a content control.
        /// </summary>
        public static readonly IValueConverter ToPopupContent = new OneWayConverter(value =>
            value is null or UIElement ? value : new ContentControl { Content = value });

        private sealed class OneWayConverter : IValueConverter
        {
            private readonly Func<object, object> _convert;

            public OneWayConverter(Func<object, object> convert)
            {
                _convert = convert;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => _convert(value);

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
                throw new NotSupportedException();
        }
    }
}
