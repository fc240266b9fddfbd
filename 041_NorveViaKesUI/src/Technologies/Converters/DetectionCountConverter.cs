/*
 * Formats a detection count for display, prefixing Space, two spaces by default, and returning an
 * empty string when the count is zero.
 */
using System;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Converters.NumberConverters;

namespace NorveVia.Kes.UI.Technologies.Converters
{
    public sealed class DetectionCountConverter : BaseNumberToFormattedStringConverter
    {
        public string Space { get; set; } = "  ";

        public override object Convert(object value)
        {
            // The unboxing cast throws unless value is a boxed int.
            var count = (int)value;
            return count != 0 ? $"{Space}{_numberConverter.Convert(value)}" : string.Empty;
        }

        private readonly NumberToLongConverter _numberConverter = new NumberToLongConverter();
    }
}
