/*
 * Converts a TimeSpan to a DateTime on 1 January of year 1 that carries its hours, minutes and
 * seconds, and converts back. Days and milliseconds are dropped, so 1.02:03:04.5 becomes
 * 0001-01-01 02:03:04. Values of other types pass through unchanged in both directions.
 */
using System;
using System.Globalization;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.UI.Framework.UiKit.Converters.TimeConverters
{
    public sealed class TimeSpanToDateTimeConverter : ValueConverterMarkupExtension<TimeSpanToDateTimeConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value switch
            {
                TimeSpan time => ToDateTimeSafe(time),
                _ => value
            };
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Keeps only the time of day, so 13:05:09.750 on any date returns 13:05:09.
            return value switch
            {
                DateTime date => new TimeSpan(date.Hour, date.Minute, date.Second),
                _ => value
            };
        }

        private static DateTime ToDateTimeSafe(TimeSpan value)
        {
            // Parts of a negative span are negative. For example, -00:30:00 has Minutes -30 and
            // yields DateTime.MinValue.
            if (value.Hours is < 0 or > 24)
                return DateTime.MinValue;
            if (value.Minutes is < 0 or > 59)
                return DateTime.MinValue;
            if (value.Seconds is < 0 or > 59)
                return DateTime.MinValue;
            return new DateTime(1,1,1, value.Hours, value.Minutes, value.Seconds);
        }
    }
}
