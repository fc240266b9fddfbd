namespace NorveVia.UI.Platform.Balloons
{
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// Provide interface for IBalloonViewLauncher.
    /// </summary>
    public interface IBalloonViewLauncher
    {
        /// <summary>
        /// Run balloon notification settings.
        /// </summary>
        void ShowNotificationsSettings();
    }
}
