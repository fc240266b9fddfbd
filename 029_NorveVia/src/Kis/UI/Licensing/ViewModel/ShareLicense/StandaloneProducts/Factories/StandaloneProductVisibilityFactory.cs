/*
 * Builds the ITileVisibilityProvider that tells the standalone products list whether one feature's
 * tile should be shown. The feature id is first resolved to an IProductFeature through the
 * features provider. That feature and the tile type then go either to a dedicated VPN provider
 * delegate or to the general tile visibility provider factory.
 */
using System;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Factories
{
    public sealed class StandaloneProductVisibilityFactory
    {
        private readonly ITileVisibilityProviderFactory _tileVisibilityProviderFactory;
        private readonly IProductFeaturesProvider _productFeaturesProvider;
        private readonly Func<IProductFeature, FeatureCardTileType, VpnTileVisibilityProvider> _vpnTileVisibilityProviderFactory;

        public StandaloneProductVisibilityFactory
        ([NotNull] IProductFeaturesProvider productFeaturesProvider,
            [NotNull] ITileVisibilityProviderFactory tileVisibilityProviderFactory,
            [NotNull] Func<IProductFeature, FeatureCardTileType, VpnTileVisibilityProvider> vpnTileVisibilityProviderFactory)
        {
            _tileVisibilityProviderFactory = Guard.EnsureArgumentIsNotNull(tileVisibilityProviderFactory, nameof(tileVisibilityProviderFactory));
            _productFeaturesProvider = Guard.EnsureArgumentIsNotNull(productFeaturesProvider, nameof(productFeaturesProvider));
            _vpnTileVisibilityProviderFactory =
                Guard.EnsureArgumentIsNotNull(vpnTileVisibilityProviderFactory, nameof(vpnTileVisibilityProviderFactory));
        }

        /// <summary>
        /// Called once per map entry from the StandaloneProductsListViewModel constructor, so each
        /// list gets its own set of providers.
        /// </summary>
        public ITileVisibilityProvider Create(FeatureId featureId, FeatureCardTileType tileType)
        {
            IProductFeature productFeature = _productFeaturesProvider.GetFeatureById(featureId);
            // VpnIntegration is the only id that bypasses the general factory and gets a
            // VpnTileVisibilityProvider from the injected delegate.
            if (featureId == FeatureId.VpnIntegration)
            {
                VpnTileVisibilityProvider visibilityProvider = _vpnTileVisibilityProviderFactory.Invoke(productFeature, tileType);
                // The VPN provider is finished here, before it is returned, so callers receive a
                // provider that is already initialized; the general factory's providers go back as
                // that factory returns them.
                visibilityProvider.FinishInitialization();
                return visibilityProvider;                
            }

            return _tileVisibilityProviderFactory.Create(productFeature, tileType);
        }
    }
}
