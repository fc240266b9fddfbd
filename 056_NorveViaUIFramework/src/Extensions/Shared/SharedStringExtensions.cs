using System;

namespace NorveVia.UI.Framework.Extensions.Shared
{
    public static class SharedStringExtensions
    {
        /// <summary>
        /// Prefixes every line with <paramref name="indentLevel"/> tabs; with
        /// <paramref name="exceptFirstLine"/> the first line gets none, so the text can go on a line
        /// that is already indented.
        /// </summary>
        public static string ShiftRight(string value, int indentLevel, bool exceptFirstLine = false)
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
