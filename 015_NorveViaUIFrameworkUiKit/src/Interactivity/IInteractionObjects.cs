namespace NorveVia.UI.Framework.UiKit.Interactivity
{
    /// <summary>
    /// The interactions now raised.
    /// </summary>
    public interface IInteractionObjects
    {
        /// <summary>
        /// Handles (ends) every interaction raised and not yet handled.
        /// </summary>
        void HandleAll();
    }
}
