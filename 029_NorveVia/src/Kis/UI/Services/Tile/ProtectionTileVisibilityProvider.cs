/*
 * Decides visibility for the Protection header tile by tile type. The Protection tile needs
 * browser plugins to be present. Any other tile type is shown for every product type except Vpn.
 */
namespace NorveVia.Kis.UI.Services.Tile
{
    using NorveVia.Kis.UI.Protection.Service;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.UI.Framework.IoC;

    /// <summary>
    /// Visibility provider for Protection featuresheader tile
    /// </summary>
    public sealed class ProtectionTileVisibilityProvider : TileVisibilityProviderBase
    {
        /// <summary>
        /// Resolved once in the constructor and asked about plugins on every visibility check.
        /// </summary>
        private readonly BrowserPluginsInfoProviderWrapper _browserPluginsInfoProviderWrapper;

        internal ProtectionTileVisibilityProvider(
            IProductFeature feature,
            FeatureCardTileType tileType,
            IUnityContainer container)
            : base(feature, tileType, container)
        {
            this._browserPluginsInfoProviderWrapper = container.Resolve<BrowserPluginsInfoProviderWrapper>();
        }

        protected override bool IsVisibleCore()
        {
            // The default arm ignores the feature's flags and checks only the product type.
            return this.TileType switch
            {
                FeatureCardTileType.Protection => this._browserPluginsInfoProviderWrapper.ContainsBrowsersPlugins(),
                _ => ProductType != ProductType.Vpn
            };
        }
    }
}
