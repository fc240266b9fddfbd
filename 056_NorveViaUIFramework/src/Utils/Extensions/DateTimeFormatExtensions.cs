using System;
using System.Globalization;

namespace NorveVia.UI.Framework.Utils.Extensions
{
    public static class DateTimeFormatExtensions
    {
        /// <summary>
        /// The date written with <paramref name="format"/> in the current culture (the parental-control
        /// day header's two-digit day number).
        /// </summary>
        public static string ToFormat(this DateTime dateTime, string format) =>
            dateTime.ToString(format, CultureInfo.CurrentCulture);
    }
}
