namespace NorveVia.UI.Framework.UiKit.Navigation
{
    /// <summary>
    /// Specifies the direction of navigation.
    /// </summary>
    public enum NavigationDirection
    {
        /// <summary>Moving to a new page.</summary>
        Forward,

        /// <summary>Moving to a previous page.</summary>
        Back
    }
}
