namespace NorveVia.UI.Framework.UiKit.Input
{
    /// <summary>
    /// Provides clipboard access functionality.
    /// </summary>
    public interface IClipboardService
    {
        /// <summary>
        /// Sets a specified text to clipboard.
        /// </summary>
        /// <param name="text">The text to be set to clipboard.</param>
        void SetText(string text);

        /// <summary>
        /// Retrieves a text stored in clipboard.
        /// </summary>
        string GetText();

        /// <summary>
        /// Clears clipboard out.
        /// </summary>
        void Clear();

        /// <summary>
        /// Sets a specified data to clipboard.
        /// </summary>
        /// <param name="data">The data to be set to clipboard.</param>
        /// <param name="copy">true if data should remain on the clipboard, otherwise false.</param>
        void SetDataObject(object data, bool copy);
    }
}
