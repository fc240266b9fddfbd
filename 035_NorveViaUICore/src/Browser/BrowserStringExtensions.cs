namespace NorveVia.UI.Core.Browser
{
    internal static class BrowserStringExtensions
    {
        /// <summary>
        /// Removes one occurrence of <paramref name="trimmed"/> at the end: "812.5px".TrimEnd("px") gives
        /// "812.5". In this namespace it comes before the span form, which trims any of the characters.
        /// </summary>
        public static string TrimEnd(this string source, string trimmed)
        {
            return source.EndsWith(trimmed)
                ? source.Substring(0, source.Length - trimmed.Length)
                : source;
        }
    }
}
