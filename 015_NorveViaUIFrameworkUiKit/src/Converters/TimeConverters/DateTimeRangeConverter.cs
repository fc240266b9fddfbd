using System;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.UI.Framework.UiKit.Converters.TimeConverters
{
    /// <summary>
    /// Writes a range of two dates, each as a short date in the format culture of the localization.
    /// <see cref="Convert(DateTime, DateTime)"/> gives a localized value whose constant string is
    /// the written range.
    /// </summary>
    public static class DateTimeRangeConverter
    {
        public static LocExtension Convert(DateTime start, DateTime end)
        {
            var dateConverter = new DateTimeConverter { Format = DateTimeConverterFormat.ShortDate, LowercaseFirstLetter = false };
            return new ConstantValue(dateConverter.Convert(start).ProvideConstantStringValue() + " - " + dateConverter.Convert(end).ProvideConstantStringValue());
        }

        /// <summary>
        /// An already written string, given as a localized value.
        /// </summary>
        private sealed class ConstantValue : LocExtension
        {
            private readonly string _text;

            public ConstantValue(string text)
            {
                _text = text;
            }

            protected override object ProvideValue() => _text;
        }
    }
}
