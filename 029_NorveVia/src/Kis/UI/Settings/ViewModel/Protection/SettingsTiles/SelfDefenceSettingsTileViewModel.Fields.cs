using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using AppSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;
using ISettingsManager = NorveVia.Kis.UI.Services.ISettingsManager;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SettingsTiles
{
    // The fields and constructor of the self-defence tile, as the catalog builds it.
    public partial class SelfDefenceSettingsTileViewModel
    {
        private readonly ICompatibilityLayerSettings<AppSettings> _applicationSettingsController;

        public SelfDefenceSettingsTileViewModel(SettingsTile settingsType, ISettingsManager settingsManager, ViewNavigator viewNavigator)
            : base(settingsType, Guard.EnsureArgumentIsNotNull(viewNavigator).ShowSelfDefenceSettingsPage)
        {
            _applicationSettingsController = Guard.EnsureArgumentIsNotNull(settingsManager).ApplicationSettings;
            _applicationSettingsController.Changed += OnApplicationSettingsChanged;
        }
    }
}
