using System;
using System.Globalization;
using System.Windows;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.Backup.View.Controls
{
    /// <summary>
    /// Конвертирует текущий шаг в видимость.
    /// Шаг не видим только в том случае если шаг в значении БОЛЬШЕ или равен шагу в параметре
    /// </summary>
    public sealed class CompletedDraftStepsToVibibilityInverseConverter : ValueConverterMarkupExtension<CompletedDraftStepsToVibibilityInverseConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The checks are the same as in the non-inverse converter, with the result mirrored.
            var val = Guard.EnsureIsInstanceOfType<int>(value, null, nameof(value));
            var val2 = int.Parse(Guard.EnsureIsInstanceOfType<string>(parameter, null, nameof(parameter)));

            // For example, with parameter "3", steps below 3 are Visible and step 3 onward is
            // Collapsed.
            return val >= val2 ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
