namespace NorveVia.UI.Framework.UiKit.Windows
{
    /// <summary>
    /// Describes how a window is currently arranged on screen.
    /// </summary>
    public enum WindowArrangement
    {
        /// <summary>
        /// The window is in its normal state.
        /// </summary>
        Normal,

        /// <summary>
        /// The window is minimized.
        /// </summary>
        Minimized,

        /// <summary>
        /// The window is maximized.
        /// </summary>
        Maximized,

        /// <summary>
        /// The window is snapped.
        /// </summary>
        Snapped
    }
}
