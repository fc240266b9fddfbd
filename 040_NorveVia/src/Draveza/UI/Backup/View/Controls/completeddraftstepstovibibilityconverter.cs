using System;
using System.Globalization;
using System.Windows;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.Backup.View.Controls
{
    /// <summary>
    /// Конвертирует текущий шаг в видимость.
    /// Шаг видим только в том случае если шаг в значении больше или равен шагу в параметре
    /// </summary>
    public sealed class CompletedDraftStepsToVibibilityConverter : ValueConverterMarkupExtension<CompletedDraftStepsToVibibilityConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both inputs are type-checked: the value must be an int and the parameter a string
            // holding an integer.
            var val = Guard.EnsureIsInstanceOfType<int>(value, null, nameof(value));
            var val2 = int.Parse(Guard.EnsureIsInstanceOfType<string>(parameter, null, nameof(parameter)));

            // For example, with parameter "3", step 2 is Collapsed and step 3 onward is Visible.
            return val >= val2 ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
