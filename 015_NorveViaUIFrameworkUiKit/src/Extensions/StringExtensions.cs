namespace NorveVia.UI.Framework.UiKit.Extensions
{
    /// <summary>
    /// Text shown inside right-to-left layouts.
    /// </summary>
    public static class StringExtensions
    {
        private const char LeftToRightEmbedding = '\u202A';
        private const char PopDirectionalFormatting = '\u202C';

        /// <summary>
        /// The text embedded as left-to-right, so that a right-to-left layout does not reorder it (for example a
        /// price, a path or a key). Null stays null.
        /// </summary>
        public static string CreateLeftToRightString(this string text) =>
            text == null ? null : LeftToRightEmbedding + text + PopDirectionalFormatting;
    }
}
