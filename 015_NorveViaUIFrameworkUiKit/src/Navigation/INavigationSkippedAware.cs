namespace NorveVia.UI.Framework.UiKit.Navigation
{
    /// <summary>
    /// Notifies a viewmodel that its navigation was skipped.
    /// </summary>
    public interface INavigationSkippedAware
    {
        /// <summary>
        /// Called when the navigation involving this viewmodel was skipped.
        /// </summary>
        /// <param name="context">Context describing the triggering navigation.</param>
        void OnNavigationSkipped(NavigationContext context);
    }
}
