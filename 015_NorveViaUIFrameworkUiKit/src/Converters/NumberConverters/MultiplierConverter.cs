using System;
using System.Windows;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Framework.UiKit.Converters.NumberConverters
{
    public sealed class MultiplierConverter : ValueConverterMarkupExtension<MultiplierConverter>
    {
        public double Factor { get; set; } = 1.0D;

        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
            value == null || !(value is IConvertible) ? DependencyProperty.UnsetValue : Multiply(value);

        private object Multiply(object value)
        {
            try
            {
                return System.Convert.ToDouble(value) * Factor;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException)
            {
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
