/*
 * Passes any string with visible characters through the CreateLeftToRightString extension.
 * Non-strings, null, empty and whitespace-only strings return unchanged.
 */
using System;
using System.Globalization;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.UI.Framework.UiKit.Converters.StringConverters
{
    public sealed class StringToLTRConverter : ValueConverterMarkupExtension<StringToLTRConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not string stringValue || string.IsNullOrWhiteSpace(stringValue))
            {
                return value;
            }

            return stringValue.CreateLeftToRightString();
        }
    }
}
