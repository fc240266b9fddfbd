/*
 * Opens the interface settings page through the platform view navigator when the balloon asks for
 * notification settings.
 */
namespace NorveVia.Platform.UI.Balloons
{
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Balloons;

    public class BalloonViewLauncher : IBalloonViewLauncher
    {
        private readonly IPlatformViewNavigator _viewNavigator;

        public BalloonViewLauncher(IPlatformViewNavigator viewNavigator)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            this._viewNavigator = viewNavigator;
        }

        /// <summary>
        /// Notification settings are shown on the interface settings page.
        /// </summary>
        public void ShowNotificationsSettings() => this._viewNavigator.ShowInterfaceSettingsPage();
    }
}
