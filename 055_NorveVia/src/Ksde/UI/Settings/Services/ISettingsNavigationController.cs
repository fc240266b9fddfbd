/*
 * Lists the pages the settings area can navigate to, with one argument-free method per page and
 * nothing returned.
 */
namespace NorveVia.Ksde.UI.Settings.Services
{
    public interface ISettingsNavigationController
    {
        void NavigateToMainSettings();
        void NavigateToMoreFeatures();
        void NavigateToAutomaticEnableSettings();
        void NavigateToSplitTunnelingSettings();
        void NavigateToWiFiSettings();
        void NavigateToInsecureWiFiSettings();
        void NavigateToDnsSettings();
    }
}
