namespace NorveVia.UI.Framework.UiKit.Extensions
{
    /// <summary>
    /// Dates that the product reports.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Whether the date is a real one: <see cref="DateTime.MinValue"/> and <see cref="DateTime.MaxValue"/> stand
        /// for a date that is not set.
        /// </summary>
        public static bool IsValid(this DateTime date) => date != DateTime.MinValue && date != DateTime.MaxValue;

        /// <summary>
        /// The date, moved into the range the display culture's calendar supports, so a date picker
        /// can show it.
        /// </summary>
        public static DateTime EnsureIsInCalendarRange(this DateTime date)
        {
            var calendar = NorveVia.UI.Framework.UiKit.Localization.LocalizationManager.DisplayCulture.CultureInfo.Calendar;
            if (date < calendar.MinSupportedDateTime)
            {
                return calendar.MinSupportedDateTime;
            }

            return date > calendar.MaxSupportedDateTime ? calendar.MaxSupportedDateTime : date;
        }
    }
}
