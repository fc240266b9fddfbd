/*
 * Integer converter that maps the sentinel EmptyValue to ValidValue and passes every other value
 * through unchanged. ConvertBack returns its input as is.
 */
using System.Globalization;

using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions;

public sealed class EmptySettingConverter : ValueConverterMarkupExtension<EmptySettingConverter>
{
    public int EmptyValue { get; set; } = 0;
    public int ValidValue { get; set; } = 1;

    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Example: with the defaults, 0 becomes 1 and 5 stays 5. Convert.ToInt32 turns null into
        // 0, so null also becomes 1.
        if (System.Convert.ToInt32(value) == EmptyValue)
            return ValidValue;

        return value;
    }

    public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
}
