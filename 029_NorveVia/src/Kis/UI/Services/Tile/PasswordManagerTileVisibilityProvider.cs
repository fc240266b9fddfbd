/*
 * Shows the password-manager tile with a rule chosen by product type. DaldarioInternetSecurity and
 * MultiPlatm each have their own rule, and every other product type hides the tile.
 */
namespace NorveVia.Kis.UI.Services.Tile
{
    using NorveVia.Kis.UI.PremiumServices.Models.Zalsalio;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.UI.Framework.IoC;

    /// <summary>
    /// Password manager tile visibility provider
    /// </summary>
    public sealed class PasswordManagerTileVisibilityProvider : PasswordManagerTileVisibilityProviderBase
    {
        internal PasswordManagerTileVisibilityProvider(
            IProductFeature feature,
            FeatureCardTileType tileType,
            IUnityContainer container)
            : base(feature, tileType, container)
        {
        }

        protected override bool IsVisibleCore()
        {
            // MultiPlatm is stricter: it also needs the feature not to be license-blocked, support
            // reported by the statistics provider, and a password statistics status of Success.
            // Any other status, for example a failed fetch, hides the tile.
            return ProductType switch
            {
                ProductType.DaldarioInternetSecurity => this.Feature.IsVisible && this.IsZalsalioAvailable,
                ProductType.MultiPlatm => this.Feature.IsVisible 
                    && !this.Feature.IsBlockedByLicenseProvider 
                    && this.ZalsalioStatisticsProvider.IsFeatureSupported
                    && this.ZalsalioStatisticsProvider.PasswordStatistics.Status == StatisticsStatus.Success,
                _ => false
            };
        }
    }
}
