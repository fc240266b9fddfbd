using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SettingsTiles
{
    // The fields and constructor of the system watcher tile, as the catalog builds it.
    public sealed partial class SystemWatcherSettingsTileViewModel
    {
        private readonly SystemWatcherSettings _systemWatcherSettingsController;

        public SystemWatcherSettingsTileViewModel(SettingsTile settingsType, IProtectionComponent protectionComponent,
            SystemWatcherSettings systemWatcherSettings, ViewNavigator viewNavigator)
            : base(settingsType, protectionComponent, Guard.EnsureArgumentIsNotNull(viewNavigator).ShowSystemWatcherSettings)
        {
            _systemWatcherSettingsController = Guard.EnsureArgumentIsNotNull(systemWatcherSettings);
            _systemWatcherSettingsController.Changed += OnTaskSettingsChanged;
        }
    }
}
