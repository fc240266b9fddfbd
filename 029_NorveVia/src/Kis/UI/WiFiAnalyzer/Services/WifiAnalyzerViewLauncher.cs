/*
 * Opens the Wi-Fi analyzer page in the main window, or moves to its tile on the smart-home page
 * when that tile is visible. Every dependency arrives as a Lazy, and none is resolved in the
 * constructor, so building the launcher costs nothing until a method runs. The tile-visibility
 * provider is built once, on first use, from the Wi-Fi analyzer feature and the tile factory.
 */
using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.SmartHome.View;
using NorveVia.Kis.UI.SmartHome.View.Tiles;
using NorveVia.Kis.UI.WiFiAnalyzer.View;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Services
{
    public sealed class WifiAnalyzerViewLauncher : IWifiAnalyzerViewLauncher
    {
        public WifiAnalyzerViewLauncher(
            Lazy<ViewNavigator> viewNavigator,
            Lazy<NavigationInMainWindow> navigationInMainWindowFactory,
            Lazy<ITileVisibilityProviderFactory> tileVisibilityProviderFactory,
            Lazy<IProductFeaturesProvider> productFeaturesProvider)
        {
            _navigationInMainWindow =
                Guard.EnsureArgumentIsNotNull(navigationInMainWindowFactory, nameof(navigationInMainWindowFactory));
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            Guard.ArgumentIsNotNull(tileVisibilityProviderFactory, nameof(tileVisibilityProviderFactory));
            Guard.ArgumentIsNotNull(productFeaturesProvider, nameof(productFeaturesProvider));
            // Both injected lazies are read only inside this factory, so neither is resolved here.
            // The combined provider is cached after its first Value access.
            _wiFiTileVisibilityProvider = new Lazy<ITileVisibilityProvider>(() =>
            {
                var wiFiAnalyserTileFeature = productFeaturesProvider.Value.GetFeatureById(FeatureId.WiFiAnalyzer);
                return tileVisibilityProviderFactory.Value.Create(
                    wiFiAnalyserTileFeature,
                    FeatureCardTileType.WiFiAnalyzer);
            });
        }
        /// <summary>
        /// The first call resolves the main-window navigation; later calls reuse it.
        /// </summary>
        public void ShowWifiAnalyzer()
        {
            _navigationInMainWindow.Value
                .ShowInMainWindow<WiFiAnalyzerPage>();
        }

        public UrlNavigationResult NavigateToWiFiAnalyzerTile()
        {
            // A hidden tile returns TargetObjectNotFound without any navigation, so callers can
            // tell a missing target from a completed move.
            if (!_wiFiTileVisibilityProvider.Value.IsVisible())
            {
                return UrlNavigationResult.TargetObjectNotFound;
            }
            _viewNavigator.Value.NavigateToElementOnPageAndDoAction<SmartHomePage, WiFiAnalyserTile>();
            return UrlNavigationResult.Success;
        }

        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
        private readonly Lazy<ViewNavigator> _viewNavigator;
        private readonly Lazy<ITileVisibilityProvider> _wiFiTileVisibilityProvider;
    }
}
