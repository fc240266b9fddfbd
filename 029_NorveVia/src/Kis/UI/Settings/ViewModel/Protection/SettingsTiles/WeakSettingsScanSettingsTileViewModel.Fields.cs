using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using AppSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SettingsTiles
{
    // The fields and constructor of the weak settings scan tile, as the catalog builds it. The
    // state is computed on activation.
    public partial class WeakSettingsScanSettingsTileViewModel
    {
        private readonly ICompatibilityLayerSettings<AppSettings> _applicationSettingsMonitor;
        private readonly IProductFeature _weakSettingsFeature;
        private AppSettings _settings;

        public WeakSettingsScanSettingsTileViewModel(SettingsTile settingsType, ISettingsManager settingsManager,
            IProductFeaturesProvider featuresProvider, ViewNavigator viewNavigator)
            : base(settingsType, Guard.EnsureArgumentIsNotNull(viewNavigator).ShowWeakSettingsScanSettings)
        {
            _applicationSettingsMonitor = Guard.EnsureArgumentIsNotNull(settingsManager).ApplicationSettings;
            _weakSettingsFeature = Guard.EnsureArgumentIsNotNull(featuresProvider).GetFeatureById(FeatureId.WeakSettings);
        }

        public WeakSettingsScanState State { get; private set; }
    }
}
