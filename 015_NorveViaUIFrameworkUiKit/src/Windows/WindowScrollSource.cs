namespace NorveVia.UI.Framework.UiKit.Windows
{
    /// <summary>
    /// Specifies the source of a scroll operation.
    /// </summary>
    public enum WindowScrollSource
    {
        /// <summary>
        /// Source of scroll operation is unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// Scroll operation caused by touchpad.
        /// </summary>
        Touchpad,

        /// <summary>
        /// Scroll operation caused by touchscreen,
        /// </summary>
        Touchscreen,

        /// <summary>
        /// Scroll operation caused by mouse wheel.
        /// </summary>
        MouseWheel,
    }
}
