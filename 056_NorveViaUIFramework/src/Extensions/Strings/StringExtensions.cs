namespace NorveVia.UI.Framework.Extensions.Strings
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        /// <summary>
        /// Removes one ordinal match of <paramref name="trimString"/> at the start.
        /// </summary>
        public static string TrimStart(this string value, string trimString) =>
            string.IsNullOrEmpty(value) || !value.StartsWith(trimString, System.StringComparison.Ordinal) ? value : value.Substring(trimString.Length);

        public static bool IsNotNullOrEmpty(this string value) => !string.IsNullOrEmpty(value);

        public static bool IsNullOrWhiteSpace(this string value) => string.IsNullOrWhiteSpace(value);

        public static bool IsNotNullOrWhiteSpace(this string value) => !string.IsNullOrWhiteSpace(value);

        /// <summary>
        /// True for one address of the form local@domain.tld, without spaces; <paramref name="pattern"/>,
        /// when given, is the regular expression to use instead.
        /// </summary>
        public static bool IsValidEmail(this string value, string pattern)
            => !string.IsNullOrWhiteSpace(value)
               && System.Text.RegularExpressions.Regex.IsMatch(value, pattern ?? @"^[^@\s]+@[^@\s.]+(\.[^@\s.]+)+$");

        /// <inheritdoc cref="Shared.SharedStringExtensions.ShiftRight"/>
        public static string ShiftRight(this string value, int indentLevel, bool exceptFirstLine = false)
            => Shared.SharedStringExtensions.ShiftRight(value, indentLevel, exceptFirstLine);
    }
}
