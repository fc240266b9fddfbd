using System;
using System.Globalization;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.UI.Framework.UiKit.Converters.TimeConverters
{
    /// <summary>
    /// Writes a date in the format culture of the localization. <see cref="Convert(DateTime)"/> gives
    /// a localized value whose constant string is the written date.
    /// </summary>
    public sealed class DateTimeConverter : ValueConverterMarkupExtension<DateTimeConverter>
    {
        private const int RecentDaysCount = 7;

        public DateTimeConverterFormat Format { get; set; } = DateTimeConverterFormat.DateTime;

        public DateTimeConverterRecentDaysFormat RecentDaysFormat { get; set; }

        /// <summary>
        /// The value is taken as UTC and shown in local time.
        /// </summary>
        public bool UtcTimeToLocalTime { get; set; }

        /// <summary>
        /// The first letter of the result is written in lower case (for a date inside a sentence).
        /// </summary>
        public bool LowercaseFirstLetter { get; set; } = true;

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is DateTime date ? Write(date) : value;

        public LocExtension Convert(DateTime value) => new ConstantValue(Write(value));

        private string Write(DateTime value)
        {
            if (UtcTimeToLocalTime)
            {
                value = DateTime.SpecifyKind(value, DateTimeKind.Utc).ToLocalTime();
            }

            var culture = LocalizationManager.FormatCulture.CultureInfo;
            var format = value.GetDateTimeFormat(culture.DateTimeFormat);
            var text = value.ToString(GetPattern(Format), format);
            if (RecentDaysFormat == DateTimeConverterRecentDaysFormat.AsRecentDaysWithDayOfWeek && IsRecentDay(value))
            {
                text = format.GetDayName(value.DayOfWeek) + ", " + text;
            }

            if (LowercaseFirstLetter && text.Length > 0)
            {
                text = culture.TextInfo.ToLower(text[0]) + text.Substring(1);
            }

            return text;
        }

        private static bool IsRecentDay(DateTime value)
        {
            var today = DateTime.Today;
            return value.Date <= today && value.Date > today.AddDays(-RecentDaysCount);
        }

        private static string GetPattern(DateTimeConverterFormat format) => format switch
        {
            DateTimeConverterFormat.Short => "d",
            DateTimeConverterFormat.ShortDate => "d",
            DateTimeConverterFormat.Date => "D",
            DateTimeConverterFormat.Time => "t",
            DateTimeConverterFormat.DateTime_Short => "g",
            DateTimeConverterFormat.Full => "F",
            _ => "G",
        };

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
