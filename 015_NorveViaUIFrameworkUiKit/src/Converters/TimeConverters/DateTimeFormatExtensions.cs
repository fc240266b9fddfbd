using System;
using System.Globalization;

namespace NorveVia.UI.Framework.UiKit.Converters.TimeConverters
{
    public static class DateTimeFormatExtensions
    {
        /// <summary>
        /// The format to write the date with: the given one, or, where the date lies outside the range
        /// of the format's calendar, the same format with the Gregorian calendar.
        /// </summary>
        public static DateTimeFormatInfo GetDateTimeFormat(this DateTime dateTime, DateTimeFormatInfo format)
        {
            var calendar = format.Calendar;
            if (dateTime >= calendar.MinSupportedDateTime && dateTime <= calendar.MaxSupportedDateTime)
            {
                return format;
            }

            var gregorian = (DateTimeFormatInfo)format.Clone();
            gregorian.Calendar = new GregorianCalendar();
            return gregorian;
        }
    }
}
