/*
 * Chooses which dashboard visual feature provider handles a given visual feature. Create checks
 * for the VPN action first, then looks the feature up in a static map to a product FeatureId, and
 * falls back to the default provider for anything else. Each result comes from calling the
 * matching injected factory delegate.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Tile;

namespace NorveVia.Kis.UI.Dashboard.Services.VisualFeaturesProviders
{
    public sealed class KisDashboardVisualFeaturesProvidersFactory
    {
        /// <summary>
        /// Only these three visual features are tied to a product feature; adding an entry here
        /// routes that feature to the feature-based provider with the mapped id.
        /// </summary>
        private static readonly IDictionary<DashboardVisualFeature, FeatureId> _visualFeatureToProductFeatureMap = new Dictionary<DashboardVisualFeature, FeatureId>
        {
            { DashboardVisualFeature.PerformanceAction, FeatureId.PerformanceTools },
            { DashboardVisualFeature.HDPView, FeatureId.HomeDeviceProtection },
            { DashboardVisualFeature.CompromisedAccountsView, FeatureId.CompromisedAccounts }
        };

        private readonly Func<FeatureId, FeatureBasedKisDashboardVisualFeatureProvider> _featureBasedKisDashboardVisualFeatureProvider;
        private readonly Func<VpnKisDashboardVisualFeatureProvider> _vpnKisDashboardVisualFeatureProvider;
        private readonly Func<DefaultKisDashboardVisualFeatureProvider> _defaultKisDashboardVisualFeatureProvider;

        public KisDashboardVisualFeaturesProvidersFactory(
            [NotNull] Func<FeatureId, FeatureBasedKisDashboardVisualFeatureProvider> featureBasedKisDashboardVisualFeatureProvider,
            [NotNull] Func<VpnKisDashboardVisualFeatureProvider> vpnKisDashboardVisualFeatureProvider,
            [NotNull] Func<DefaultKisDashboardVisualFeatureProvider> defaultKisDashboardVisualFeatureProvider)
        {
            _featureBasedKisDashboardVisualFeatureProvider = Guard.EnsureArgumentIsNotNull(featureBasedKisDashboardVisualFeatureProvider);
            _vpnKisDashboardVisualFeatureProvider = Guard.EnsureArgumentIsNotNull(vpnKisDashboardVisualFeatureProvider);
            _defaultKisDashboardVisualFeatureProvider = Guard.EnsureArgumentIsNotNull(defaultKisDashboardVisualFeatureProvider);
        }

        public IKisDashboardVisualFeatureProvider Create(DashboardVisualFeature dashboardVisualFeature)
        {
            // VPN is tested before the map because its factory takes no FeatureId; it is not a key
            // in the map.
            if (DashboardVisualFeature.VpnAction == dashboardVisualFeature)
            {
                return _vpnKisDashboardVisualFeatureProvider();
            }
            // Example: CompromisedAccountsView maps to FeatureId.CompromisedAccounts, so the
            // feature-based factory is called with that id.
            if (_visualFeatureToProductFeatureMap.TryGetValue(dashboardVisualFeature, out var productFeatureId))
            {
                return _featureBasedKisDashboardVisualFeatureProvider(productFeatureId);
            }

            return _defaultKisDashboardVisualFeatureProvider();
        }
    }
}
