namespace NorveVia.UI.Framework.Extensions.Strings
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        public static bool IsNotNullOrEmpty(this string value) => !string.IsNullOrEmpty(value);

        public static bool IsNullOrWhiteSpace(this string value) => string.IsNullOrWhiteSpace(value);

        public static bool IsNotNullOrWhiteSpace(this string value) => !string.IsNullOrWhiteSpace(value);

        /// <inheritdoc cref="Shared.SharedStringExtensions.ShiftRight"/>
        public static string ShiftRight(this string value, int indentLevel, bool exceptFirstLine = false)
            => Shared.SharedStringExtensions.ShiftRight(value, indentLevel, exceptFirstLine);
    }
}
