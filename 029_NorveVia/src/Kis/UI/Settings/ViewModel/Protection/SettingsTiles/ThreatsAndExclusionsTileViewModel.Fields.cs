using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using ExclusionsSettingsData = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.Settings;
using ISettingsManager = NorveVia.Kis.UI.Services.ISettingsManager;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SettingsTiles
{
    // The fields and constructor of the threats and exclusions tile, as the catalog builds it.
    public sealed partial class ThreatsAndExclusionsTileViewModel
    {
        private readonly ICompatibilityLayerSettings<ExclusionsSettingsData> _exclusionsSettingsController;
        private ExclusionsSettingsData _settings;

        public ThreatsAndExclusionsTileViewModel(SettingsTile settingsType, ISettingsManager settingsManager, ViewNavigator viewNavigator)
            : base(settingsType, Guard.EnsureArgumentIsNotNull(viewNavigator).ShowThreatsAndExclusionsSettings)
        {
            _exclusionsSettingsController = Guard.EnsureArgumentIsNotNull(settingsManager).ExclusionsSettings;
            _settings = _exclusionsSettingsController.GetSettings();
            _exclusionsSettingsController.Changed += OnSettingsChanged;
        }
    }
}
