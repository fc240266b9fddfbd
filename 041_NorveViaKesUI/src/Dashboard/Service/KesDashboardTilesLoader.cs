/*
 * Builds the dashboard's tile view models. Each tile pairs a product feature, looked up by
 * FeatureId, with the action it runs when used; the RA VPN tile also gets the VPN task manager and
 * a current-time provider so it can show how long the connection has been up. The navigation
 * actions all open shell panels through the shell navigation controller with the empty purchase
 * scenario. The settings object and the standalone flag are read once, in the constructor.
 */
namespace NorveVia.Kes.UI.Dashboard.Service
{
    using System;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.Kes.UI.Dashboard.ViewModel;
    using NorveVia.Kes.UI.Services.RaVpn;
    using NorveVia.Kes.UI.Services.StandaloneMode;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Kes.UI.RaVpn.Services;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
    using NorveVia.Platform.NativeInterop.Eka.Ksn.TimeControl;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.UI.Platform.Services.Settings;
    using NorveVia.UI.Common.Services.Purchase.Scenarios;

    public sealed partial class KesDashboardTilesLoader
    {
        private readonly IProductFeaturesProvider _featuresProvider;
        private readonly ShellNavigationController _navigator;
        private readonly ICompatibilityLayerSettings<Settings> _applicationSettings;
        private readonly RaVpnTaskManager _raVpnTaskManager;
        private readonly ICurrentTimeProvider _currentTimeProvider;
        private readonly bool _isStandalone;

        /// <summary>
        /// Captures settingsManager.ApplicationSettings and standaloneModeProvider.IsStandalone
        /// once, so later changes to either are not seen by this loader. Every argument except
        /// standaloneModeProvider is checked against null before use.
        /// </summary>
        public KesDashboardTilesLoader(
            IProductFeaturesProvider featuresProvider,
            IPlatformSettingsManager settingsManager,
            ShellNavigationController navigator,
            NorveVia.Kis.UI.Services.ViewNavigation.IViewNavigator kesNavigator,
            StandaloneModeProvider standaloneModeProvider,
            RaVpnTaskManager raVpnTaskManager,
            ICurrentTimeProvider currentTimeProvider
            )
        {
            Guard.ArgumentIsNotNull(featuresProvider, null, nameof(featuresProvider));
            Guard.ArgumentIsNotNull(navigator, null, nameof(navigator));
            Guard.ArgumentIsNotNull(settingsManager, null, nameof(settingsManager));
            Guard.ArgumentIsNotNull(raVpnTaskManager, null, nameof(raVpnTaskManager));
            Guard.ArgumentIsNotNull(kesNavigator, null, nameof(kesNavigator));
            Guard.ArgumentIsNotNull(currentTimeProvider, null, nameof(currentTimeProvider));

            _featuresProvider = featuresProvider;
            _navigator = navigator;
            _applicationSettings = settingsManager.ApplicationSettings;
            _raVpnTaskManager = raVpnTaskManager;
            _kesNavigator = kesNavigator;
            _currentTimeProvider = currentTimeProvider;
            _isStandalone = standaloneModeProvider.IsStandalone;
        }

        /// <summary>
        /// The feature is resolved through the features provider when the tile is created, and the
        /// tile keeps that feature object.
        /// </summary>
        private DashboardTileViewModel CreateDashboardTile(FeatureId feature, Action navigation)
        {
            return new DashboardTileViewModel(_featuresProvider.GetFeatureById(feature), navigation);
        }

        /// <summary>
        /// Same lookup as CreateDashboardTile, with the VPN task manager and time provider passed
        /// on for the connection timer.
        /// </summary>
        private RaVpnDashboardTileViewModel CreateRaVpnDashboardTile(FeatureId feature, Action navigation)
        {
            return new RaVpnDashboardTileViewModel(_featuresProvider.GetFeatureById(feature), navigation, _raVpnTaskManager, _currentTimeProvider);
        }

        /// <summary>
        /// The file anti-virus and overall safety actions both open the reports view.
        /// </summary>
        private void OpenFileAntiVirus() => _navigator.ShowReports(EmptyPurchaseScenario.Instance);

        private void OpenOverallSafety() => _navigator.ShowReports(EmptyPurchaseScenario.Instance);

        /// <summary>
        /// Every navigation action passes EmptyPurchaseScenario.Instance to the navigator, so no
        /// purchase flow is attached.
        /// </summary>
        private void OpenQuarantine() => _navigator.ShowQuarantinePanel(EmptyPurchaseScenario.Instance);

        private void OpenPlatform() => _navigator.ShowTechnologies(EmptyPurchaseScenario.Instance);

        private void OpenKsMonitor() => _navigator.ShowSystemMonitor(EmptyPurchaseScenario.Instance);

        private void OpenEncryptionMonitor() => _navigator.ShowEncryptionMonitor(EmptyPurchaseScenario.Instance);

        private void OpenNetworkMonitor() => _navigator.ShowNetworkMonitor(EmptyPurchaseScenario.Instance);
    }
}
