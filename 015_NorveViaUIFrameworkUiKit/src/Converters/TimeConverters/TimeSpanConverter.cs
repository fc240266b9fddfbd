using System;
using System.Collections.Generic;
using System.Globalization;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.UI.Framework.UiKit.Converters.TimeConverters
{
    /// <summary>
    /// Writes a time span in the format culture of the localization, as digits or with the unit
    /// names of the "Common" scope. <see cref="Convert(TimeSpan)"/> gives a localized value whose
    /// constant string is the written span.
    /// </summary>
    public sealed class TimeSpanConverter : ValueConverterMarkupExtension<TimeSpanConverter>
    {
        public TimeSpanConverterFormat Format { get; set; }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is TimeSpan span ? Write(span) : value;

        public LocExtension Convert(TimeSpan value) => new ConstantValue(Write(value));

        private string Write(TimeSpan value)
        {
            var culture = LocalizationManager.FormatCulture.CultureInfo;
            return Format switch
            {
                TimeSpanConverterFormat.NumericShort => string.Format(culture, "{0}:{1:00}", (int)value.TotalHours, Math.Abs(value.Minutes)),
                TimeSpanConverterFormat.Complex => WriteUnits(value, culture, "Suffix"),
                TimeSpanConverterFormat.LongLiteral => WriteUnits(value, culture, "LongSuffix"),
                _ => value.ToString(value.Days != 0 ? @"d\.hh\:mm\:ss" : @"hh\:mm\:ss", culture),
            };
        }

        /// <summary>
        /// Each part that is not zero, largest first, with its unit ("1 h 30 min"); a span under a
        /// second is written as zero seconds.
        /// </summary>
        private static string WriteUnits(TimeSpan value, CultureInfo culture, string suffixKind)
        {
            var localizer = LocalizationManager.GetLocalizer<IStringLocalizer>("Common");
            var parts = new List<string>();
            void Add(int count, string unit)
            {
                if (count != 0)
                {
                    parts.Add(count.ToString(culture) + " " + localizer.GetString(unit + suffixKind));
                }
            }

            Add(value.Days, "Day");
            Add(value.Hours, "Hour");
            Add(value.Minutes, "Minute");
            Add(value.Seconds, "Second");
            return parts.Count > 0 ? string.Join(" ", parts) : 0.ToString(culture) + " " + localizer.GetString("Second" + suffixKind);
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

    /// <summary>
    /// How <see cref="TimeSpanConverter"/> writes a span.
    /// </summary>
    public enum TimeSpanConverterFormat
    {
        /// <summary>Digits, with days when there are any ("1.02:30:00", "02:30:00").</summary>
        Default,

        /// <summary>Whole hours and minutes ("26:30").</summary>
        NumericShort,

        /// <summary>Each part with its short unit name ("1 h 30 min").</summary>
        Complex,

        /// <summary>Each part with its full unit name.</summary>
        LongLiteral,
    }
}
