using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Core.Visuals.Helpers.ListBoxHelpers
{
    /// <summary>
    /// Множественный конвертер, который превращает два индекса в bool значение.
    /// Индексы должны быть типа int (индекс элемента в контексте ListBox).
    /// </summary>
    public class IsUpToSelectedItemConverter : MultiValueConverterMarkupExtension<IsUpToSelectedItemConverter>
    {
        /// <summary>
        /// Основной метод конвертации. Первым элементом values является индекс элемента, вторым - индекс выделенного
        /// </summary>
        /// <param name="values">Массив входных типов.</param>
        /// <param name="targetType">Тип, в который конвертируется входной тип.</param>
        /// <param name="parameter">Параметр.</param>
        /// <param name="culture">Текущая культура.</param>
        /// <returns>true, если индекс выделенного элемента не больше индекса элемента, иначе false.</returns>
        [SuppressMessage("ReSharper", "NotAccessedVariable")]
        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Exactly two values are required: the item's index first, then the selected index.
            Guard.ArgumentIsNotNull(values);
            Guard.Argument(values.Length == 2);
            // If either value is not an int, the result is false. This covers binding placeholders
            // and a missing selection.
            if (!(values[0] is int) || !(values[1] is int))
            {
                return false;
            }
            var currentItemIndex = (int)values[0];
            var selectedItemIndex = (int)values[1];
            // True for the selected item and every item after it. For example, with selected 2,
            // items 2, 3 and 4 give true and items 0 and 1 give false.
            return selectedItemIndex <= currentItemIndex;
        }
    }
}
