/*
 * Multiplies a bound value by Factor for XAML bindings. It returns DependencyProperty.UnsetValue
 * when the value is null, is not IConvertible, or cannot be turned into a double.
 */
using System;
using System.Globalization;
using System.Windows;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Core.Visuals.Converters.NumberConverters
{
    /// <summary>
    /// Конвертер, умножающий value на factor.
    /// </summary>
    public sealed class MultiplierConverter : ValueConverterMarkupExtension<MultiplierConverter>
    {
        /// <summary>
        /// Множитель
        /// </summary>
        public double Factor { get; set; } = 1;

        /// <summary>
        /// Метод конвертации
        /// </summary>
        /// <returns>value * factor</returns>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Strings are parsed with the thread's current culture, not the culture argument.
                // For example, 3 with Factor 2.5 gives 7.5, and true converts to 1.
                return value == null || !(value is IConvertible) ? DependencyProperty.UnsetValue : System.Convert.ToDouble(value) * Factor;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException)
            {
                // A non-numeric string raises FormatException, and a type such as DateTime raises
                // InvalidCastException; both give UnsetValue.
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
