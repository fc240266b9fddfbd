using System;
using System.Globalization;
using System.Windows.Data;

namespace NorveVia.UI.Framework.UiKit.Converters
{
    /// <summary>
    /// A one-way multi-value converter whose result is the given function of the bound values.
    /// </summary>
    public sealed class DelegateMultiConverter : IMultiValueConverter
    {
        private readonly Func<object[], object> _convert;

        public DelegateMultiConverter(Func<object[], object> convert)
        {
            _convert = convert ?? throw new ArgumentNullException(nameof(convert));
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) => _convert(values);

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
