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
    }
}
