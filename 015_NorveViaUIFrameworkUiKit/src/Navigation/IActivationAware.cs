namespace NorveVia.UI.Framework.UiKit.Navigation
{
    /// <summary>
    /// Provides activation/deactivation hooks for viewmodels.
    /// </summary>
    public interface IActivationAware
    {
        /// <summary>
        /// Called when the viewmodel becomes active.
        /// </summary>
        void Activate();

        /// <summary>
        /// Called when the viewmodel stops being active.
        /// </summary>
        void Deactivate();
    }
}
