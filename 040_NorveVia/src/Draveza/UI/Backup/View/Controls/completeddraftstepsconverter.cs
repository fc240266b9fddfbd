using System;
using System.Globalization;
using System.Windows;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.Backup.View.Controls
{
    /// <summary>
    /// Конвертирует текущий шаг в признак завершённости.
    /// Возвращает true только в том случае если шаг в значении больше или равен шагу в параметре
    /// </summary>
    public sealed class CompletedDraftStepsConverter : ValueConverterMarkupExtension<CompletedDraftStepsConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not an int throws on unboxing, and the parameter must hold integer
            // text. For example, step 3 with parameter "2" gives true.
            var val = (int) value;
            string p = parameter.ToString();

            if (val >= int.Parse(p))
                return true;

            return false;
        }
    }
}
