/*
 * Picks the settings page to open; the six Show members match the controller's page method names.
 */
namespace NorveVia.Ksde.UI.Settings.ViewModel
{
    public enum SettingsScenario
    {
        Default,
        ShowMoreFeatures,
        ShowAutomaticEnableSettings,
        ShowSplitTunnelingSettings,
        ShowWiFiSettings,
        ShowInsecureWiFiSettings,
        ShowDnsSettings,
    }
}
