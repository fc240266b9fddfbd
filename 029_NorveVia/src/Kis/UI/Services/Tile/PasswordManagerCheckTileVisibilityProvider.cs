/*
 * Shows the password-manager check tile only when the feature is visible, the statistics provider
 * reports the feature as supported, and IsZalsalioAvailable holds.
 */
namespace NorveVia.Kis.UI.Services.Tile
{
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.UI.Framework.IoC;

    /// <summary>
    /// PasswordManagerCheck tile visibility provider
    /// </summary>
    public sealed class PasswordManagerCheckTileVisibilityProvider : PasswordManagerTileVisibilityProviderBase
    {
        internal PasswordManagerCheckTileVisibilityProvider(
            IProductFeature feature,
            FeatureCardTileType tileType,
            IUnityContainer container)
            : base(feature, tileType, container)
        {
        }

        protected override bool IsVisibleCore()
        {
            // All three conditions must hold. Because && short-circuits, the statistics provider
            // is not queried once IsVisible is false.
            return this.Feature.IsVisible
                && this.ZalsalioStatisticsProvider.IsFeatureSupported
                && this.IsZalsalioAvailable;
        }
    }
}
