/*
 * Shows the remote-control detection tile exactly when premium services are available. Updates
 * come through the base class's subscriptions.
 */
namespace NorveVia.Kis.UI.Services.Tile
{
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.UI.Framework.IoC;

    internal sealed class RemoteControlDetectionTileVisibilityProvider : PremiumServicesTileVisibilityProviderBase
    {
        internal RemoteControlDetectionTileVisibilityProvider(
            IProductFeature feature,
            FeatureCardTileType tileType,
            IUnityContainer container)
            : base(feature, tileType, container)
        {
        }

        /// <summary>
        /// The feature's own flags are not consulted.
        /// </summary>
        protected override bool IsVisibleCore() => this.PremiumFeatures.HasPremiumServices;
    }
}
