using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Settings.Services
{
    /// <summary>
    /// Switches the settings area to one section by opening the settings view with the matching
    /// SettingsScenario (the main settings are the Default scenario).
    /// </summary>
    public sealed class SettingsNavigationController : ISettingsNavigationController
    {
        private readonly ViewLauncher _viewLauncher;

        public SettingsNavigationController(ViewLauncher viewLauncher)
        {
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            _viewLauncher = viewLauncher;
        }

        public void NavigateToMainSettings() => _viewLauncher.ShowSettings(SettingsScenario.Default);

        public void NavigateToMoreFeatures() => _viewLauncher.ShowSettings(SettingsScenario.ShowMoreFeatures);

        public void NavigateToAutomaticEnableSettings() => _viewLauncher.ShowSettings(SettingsScenario.ShowAutomaticEnableSettings);

        public void NavigateToSplitTunnelingSettings() => _viewLauncher.ShowSettings(SettingsScenario.ShowSplitTunnelingSettings);

        public void NavigateToWiFiSettings() => _viewLauncher.ShowSettings(SettingsScenario.ShowWiFiSettings);

        public void NavigateToInsecureWiFiSettings() => _viewLauncher.ShowSettings(SettingsScenario.ShowInsecureWiFiSettings);

        public void NavigateToDnsSettings() => _viewLauncher.ShowSettings(SettingsScenario.ShowDnsSettings);
    }
}
