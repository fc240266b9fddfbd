/*
 * Reports whether the VPN dashboard tile is visible. The constructor looks up the VpnIntegration
 * product feature once and builds a visibility provider for the Vpn card type; IsVisible then asks
 * that provider on each read, passing true.
 */
using NorveVia.Kis.UI.Services;
using JetBrains.Annotations;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Tile;
using Service = NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Dashboard.Services.VisualFeaturesProviders
{
    public sealed class VpnKisDashboardVisualFeatureProvider : IKisDashboardVisualFeatureProvider
    {

        private readonly ITileVisibilityProvider _tileVisibilityProvider;

        public VpnKisDashboardVisualFeatureProvider([NotNull] IProductFeaturesProvider productFeaturesProvider, [NotNull] ITileVisibilityProviderFactory tileVisibilityProviderFactory)
        {
            Guard.ArgumentIsNotNull(productFeaturesProvider);
            Guard.ArgumentIsNotNull(tileVisibilityProviderFactory);

            // Fetched once at construction; IsVisible never looks the feature up again.
            var vpnTileFeature = productFeaturesProvider.GetFeatureById(FeatureId.VpnIntegration);

            _tileVisibilityProvider = tileVisibilityProviderFactory.Create(vpnTileFeature, FeatureCardTileType.Vpn);
        }

        public bool IsVisible => _tileVisibilityProvider.IsVisible(true);
    }
}
