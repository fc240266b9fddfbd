/*
 * Opens the home device protection screens inside the main window and moves to its tile on the
 * right page. Every dependency is wrapped in Lazy, so nothing is resolved until a method first
 * needs it. The tile visibility provider is itself built lazily from the feature and factory
 * dependencies on first navigation to the tile. Window views are shown through
 * NavigationInMainWindow with a parameter set and a callback that removes the shown view from the
 * InnerMainWindowRegion history, while the router panel and the tile are reached through
 * ViewNavigator.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.View;
using NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.View.Panels;
using NorveVia.Kis.UI.HomeDeviceProtection.Tile.View;
using NorveVia.Kis.UI.Protection.View;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.SmartHome.Services;
using NorveVia.Kis.UI.SmartHome.View;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Guards;
using Prism.Regions;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Services
{
    public sealed class HomeDeviceProtectionViewLauncher : IHomeDeviceProtectionViewLauncher
    {
        private readonly Lazy<IRegionManager> _regionManager;
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
        private readonly Lazy<SmartHomeAvailabilityProvider> _smartHomeAvailabilityProvider;
        private readonly Lazy<ViewNavigator> _viewNavigator;
        /// <summary>
        /// Created in the constructor rather than injected: it is built on first use from the
        /// HomeDeviceProtection feature and the DeviceMonitor tile type.
        /// </summary>
        private readonly Lazy<ITileVisibilityProvider> _hdpTileVisibilityProvider;

        public HomeDeviceProtectionViewLauncher(
            Lazy<IRegionManager> regionManager,
            Lazy<NavigationInMainWindow> navigationInMainWindow,
            Lazy<SmartHomeAvailabilityProvider> smartHomeAvailabilityProvider,
            Lazy<ViewNavigator> viewNavigator,
            Lazy<ITileVisibilityProviderFactory> tileVisibilityProviderFactory,
            Lazy<IProductFeaturesProvider> productFeaturesProvider)
        {
            _regionManager = regionManager.EnsureArgumentIsNotNull();
            _navigationInMainWindow = navigationInMainWindow.EnsureArgumentIsNotNull();
            _smartHomeAvailabilityProvider = smartHomeAvailabilityProvider.EnsureArgumentIsNotNull();
            _viewNavigator = viewNavigator.EnsureArgumentIsNotNull();
            // These two are only checked, not stored; they live on in the closure below, so their
            // Value is read only when the visibility provider is first needed.
            tileVisibilityProviderFactory.ArgumentIsNotNull();
            productFeaturesProvider.ArgumentIsNotNull();

            _hdpTileVisibilityProvider = new Lazy<ITileVisibilityProvider>(() =>
            {
                var hdpProtection = productFeaturesProvider.Value.GetFeatureById(FeatureId.HomeDeviceProtection);
                return tileVisibilityProviderFactory.Value.Create(hdpProtection, FeatureCardTileType.DeviceMonitor);
            });
        }

        /// <summary>
        /// Same as the overload with an empty mesh id, so the view receives "selectedMeshId" set to
        /// an empty string.
        /// </summary>
        public void ShowHomeDeviceProtection()
        {
            ShowHomeDeviceProtection(string.Empty);
        }

        /// <summary>
        /// The mesh id is passed unchanged under the "selectedMeshId" key, null included; the
        /// callback takes HdpView out of the InnerMainWindowRegion history.
        /// </summary>
        public void ShowHomeDeviceProtection(string meshId)
        {
            _navigationInMainWindow.Value.ShowInMainWindow<HdpView>(
                new Dictionary<string, object>{ ["selectedMeshId"] = meshId },
                () => _regionManager.Value.RemoveFromHistory<HdpView>("InnerMainWindowRegion"));
        }

        /// <summary>
        /// Null ids become empty strings before navigation, so the panel always gets both
        /// "selectedNetworkId" and "selectedDeviceId" with non-null values.
        /// </summary>
        public void ShowHomeDeviceProtectionSpecificDevice(string networkId, string deviceId)
        {
            var parameters = new[]
            {
                new KeyValuePair<string, string>("selectedNetworkId", networkId ?? string.Empty),
                new KeyValuePair<string, string>("selectedDeviceId", deviceId ?? string.Empty)
            };

            // actionBeforeNavigate is named so the history-removal lambda lands in the next
            // positional slot, actionAfterNavigate.
            _navigationInMainWindow.Value.ShowInMainWindow<HdpDeviceDetailInfoPanel>(
                parameters,
                actionBeforeNavigate: null,
                () => _regionManager.Value.RemoveFromHistory<HdpDeviceDetailInfoPanel>("InnerMainWindowRegion"));
        }

        /// <summary>
        /// Opens the same HdpView as ShowHomeDeviceProtection but with an "adapterId" key instead
        /// of "selectedMeshId"; unlike the device method, a null id is passed as is.
        /// </summary>
        public void ShowHomeNetworkDeviceProtectionForSpecificAdapterId(string adapterId)
        {
            _navigationInMainWindow.Value.ShowInMainWindow<HdpView>(
                new Dictionary<string, object> { ["adapterId"] = adapterId },
                () => _regionManager.Value.RemoveFromHistory<HdpView>("InnerMainWindowRegion"));
        }

        /// <summary>
        /// Moves to the HomeNetworkRouterNavigationMark mark on the HdpView page through the view
        /// navigator rather than the main-window navigation.
        /// </summary>
        public void ShowHomeNetworkRouterPanel()
        {
            _viewNavigator.Value.NavigateToMarkOnPage<HdpView>("HomeNetworkRouterNavigationMark");
        }

        /// <summary>
        /// The tile is sought on SmartHomePage when smart home is available and on ProtectionPage
        /// otherwise; the parameters, null by default, are passed along unchanged.
        /// </summary>
        public UrlNavigationResult NavigateToHomeDeviceProtectionTile(Dictionary<string, object> parameters = null)
        {
            // If the tile is not visible, nothing is navigated and TargetObjectNotFound is returned.
            if (_hdpTileVisibilityProvider.Value.IsVisible(true))
            {
                if (_smartHomeAvailabilityProvider.Value.IsAvailable)
                {
                    _viewNavigator.Value.NavigateToElementOnPageAndDoAction<SmartHomePage, DeviceMonitorTile>(parameters: parameters);
                }
                else
                {
                    _viewNavigator.Value.NavigateToElementOnPageAndDoAction<ProtectionPage, DeviceMonitorTile>(parameters: parameters);
                }

                // Success means only that navigation was requested; no outcome from the navigator
                // call is checked here.
                return UrlNavigationResult.Success;
            }

            return UrlNavigationResult.TargetObjectNotFound;
        }
    }
}
