/*
 * Decides which dashboard tiles exist and resolves their view models from the Unity container. The
 * compromised-accounts tile is returned only when its visual feature group is supported and the
 * resolved tile is not in manual-check mode. UpdateActionTiles reconciles a list owned by the
 * caller in place. For each tile type it adds a resolved instance when the feature is supported
 * and the type is absent, leaves an existing one alone, and removes it once support is gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Dashboard.ActionTiles.ViewModel;
using NorveVia.Kis.UI.Dashboard.Services;
using NorveVia.Kis.UI.Dashboard.ActionTiles.ViewModel.VpnActionTile;
using NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel;
using NorveVia.Platform.UI.Shell.FeatureFlags;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Dashboard.Service
{
    public sealed class DashboardTilesLoader
    {
        private static ComponentTracer Tracer { get; } = ComponentTracer.Get(@"DashboardTiles");

        private readonly KisDashboardVisualFeaturesProvider _visualFeaturesProvider;
        private readonly IUnityContainer _unityContainer;
        private readonly FeatureFlagsProvider _featureFlagsProvider;
        private readonly NorveVia.Platform.UI.Shell.Services.ProductType _productType;

        public DashboardTilesLoader(
            KisDashboardVisualFeaturesProvider visualFeaturesProvider,
            IUnityContainer unityContainer,
            FeatureFlagsProvider featureFlagsProvider,
            NorveVia.Platform.UI.Shell.Services.ProductType productType)
        {
            _productType = productType;
            _visualFeaturesProvider = Guard.EnsureArgumentIsNotNull(visualFeaturesProvider);
            _unityContainer = Guard.EnsureArgumentIsNotNull(unityContainer);
            _featureFlagsProvider = Guard.EnsureArgumentIsNotNull(featureFlagsProvider);
        }

        public Option<PrivacyProtectionCompromisedAccountsTileViewModel> GetCompromisedAccountsTile()
        {
            if (_visualFeaturesProvider.IsSupportedComponentsGroup(DashboardVisualFeature.LeakedAccounts))
            {
                // The tile has to be resolved before IsManualCheck can be read, so a tile that is
                // resolved and then rejected is simply discarded.
                var tile = _unityContainer.Resolve<PrivacyProtectionCompromisedAccountsTileViewModel>();
                if (!tile.IsManualCheck)
                {
                    Tracer.TraceInformation($"{nameof(PrivacyProtectionCompromisedAccountsTileViewModel)} loaded.");
                    return Option.Some(tile);
                }
            }

            // Reached both when the group is unsupported and when the tile is in manual-check
            // mode.
            Tracer.TraceInformation($"{nameof(PrivacyProtectionCompromisedAccountsTileViewModel)} not loaded, since there is no support for it.");
            return Option<PrivacyProtectionCompromisedAccountsTileViewModel>.None;
        }

        public void UpdateActionTiles(IList<ActionTileViewModel> previousTiles)
        {
            // The list is mutated in place, so the call is required to run on the UI thread.
            Guard.AssertIsUiThread();

            // Scan tile changes during runtime, therefore we need to find possible already existed instance and remove it
            void AddTileIfSupported<T>(DashboardVisualFeature feature, Func<bool>? additionalCustomCheck = null) where T : ActionTileViewModel
            {
                // SingleOrDefault throws if the list holds two tiles of the same type, and the add
                // path below never adds a second one.
                T? previousTile = previousTiles.OfType<T>().SingleOrDefault();
                // When no custom check is given, the check counts as passing.
                if (_visualFeaturesProvider.IsSupportedComponentsGroup(feature) && (additionalCustomCheck?.Invoke() ?? true))
                {
                    if (previousTile is { } scanTile)
                    {
                        Tracer.TraceMethodDebug($"skipped adding tile because the {scanTile} tile already exists");
                        return;
                    }

                    // New tiles are appended, so on first load the list follows the order of the
                    // calls below.
                    var tile = _unityContainer.Resolve<T>();
                    previousTiles.Add(tile);
                    Tracer.TraceMethodDebug($"action tile {tile} added");
                }
                else if (previousTile is { } performanceTile)
                {
                    previousTiles.Remove(performanceTile);
                    Tracer.TraceMethodDebug($"action tile {performanceTile} removed");
                }
            }

            AddTileIfSupported<ScanActionsTileViewModel>(DashboardVisualFeature.ScanTile);
            // The TotalScan and Performance tiles are mutually exclusive through the same flag.
            // When the flag flips, the next update adds one and removes the other.
            AddTileIfSupported<TotalScanTileViewModel>(DashboardVisualFeature.TotalScanTile, () => _featureFlagsProvider.IsTotalScanEnabled);
            AddTileIfSupported<PerformanceActionTileViewModel>(DashboardVisualFeature.PerformanceTile, () => !_featureFlagsProvider.IsTotalScanEnabled);
            
            // The product type is fixed at construction, so this instance only ever manages one of
            // the two VPN tile types.
            if (_productType.IsFreeVersion())   
                AddTileIfSupported<FreeVpnActionTileViewModel>(DashboardVisualFeature.VpnTile);
            else 
                AddTileIfSupported<VpnActionTileViewModel>(DashboardVisualFeature.VpnTile);
        }
    }
}
