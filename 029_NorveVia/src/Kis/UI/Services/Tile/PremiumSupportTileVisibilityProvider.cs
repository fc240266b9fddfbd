/*
 * Shows the premium support tile exactly when the premium availability reports premium support.
 * Changes arrive through the base class's subscriptions.
 */
namespace NorveVia.Kis.UI.Services.Tile
{
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.UI.Framework.IoC;

    internal sealed class PremiumSupportTileVisibilityProvider : PremiumServicesTileVisibilityProviderBase
    {
        internal PremiumSupportTileVisibilityProvider(
            IProductFeature feature,
            FeatureCardTileType tileType,
            IUnityContainer container)
            : base(feature, tileType, container)
        {
        }

        /// <summary>
        /// Depends only on the premium availability, not on the feature's own flags.
        /// </summary>
        protected override bool IsVisibleCore() => this.PremiumFeatures.HasPremiumSupport;
    }
}
