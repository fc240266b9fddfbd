using System;
using System.Globalization;
using System.Windows;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Core.Visuals.Converters.AlignmentConverters
{
    /// <summary>
    /// Конвертер для вычисления выравнивания текста по ширине в зависимости от выранивания интерфейса RTL или LTR
    /// </summary>
    public sealed class RtlAwareTextAlignmentConverter : ValueConverterMarkupExtension<RtlAwareTextAlignmentConverter>
    {
        /// <summary>
        /// Выполняет преобразование объекта в TextAlignment
        /// </summary>
        /// <param name="value">Ожидается значение из перечисления FlowDirection</param>
        /// <param name="targetType">Ожидается TextAlignment</param> 
        /// <param name="parameter">Параметр</param>
        /// <param name="culture">Текущая культура</param>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Guard.ArgumentIsNotNull(value);

            // Any other input type or target type yields UnsetValue, so the binding falls back
            // rather than getting a wrong value.
            if (!(value is FlowDirection) || targetType != typeof(TextAlignment))
            {
                return DependencyProperty.UnsetValue;
            }
            // т.к. есть перечесление - пробуем обработать специально в теории могут разные значения выравнивания
            return (FlowDirection)value == FlowDirection.RightToLeft ? TextAlignment.Right : TextAlignment.Left;
        }
    }
}
