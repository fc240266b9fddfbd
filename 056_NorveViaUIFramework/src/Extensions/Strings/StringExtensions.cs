using System;

namespace NorveVia.UI.Framework.Extensions.Strings
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        public static bool IsNotNullOrEmpty(this string value) => !string.IsNullOrEmpty(value);

        public static bool IsNullOrWhiteSpace(this string value) => string.IsNullOrWhiteSpace(value);

        public static bool IsNotNullOrWhiteSpace(this string value) => !string.IsNullOrWhiteSpace(value);

        /// <summary>
        /// Prefixes every line with <paramref name="indentLevel"/> tabs; with
        /// <paramref name="exceptFirstLine"/> the first line gets none, so the text can go on a line
        /// that is already indented.
        /// </summary>
        public static string ShiftRight(this string value, int indentLevel, bool exceptFirstLine = false)
        {
            if (indentLevel == 0 || string.IsNullOrEmpty(value))
            {
                return value;
            }

            var tabs = new string('\t', indentLevel);
            return (exceptFirstLine ? string.Empty : tabs) + value.Replace(Environment.NewLine, Environment.NewLine + tabs);
        }
    }
}
