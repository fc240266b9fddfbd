/*
 * Shows the premium tile for this product when password-manager documents are in the premium
 * availability and the compatibility provider reports nonzero support flags for Zalsalio2.
 */
namespace NorveVia.Kis.UI.Services.Tile
{
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using KlProduct = NorveVia.Platform.NativeInterop.Eka.Bl.KlProduct;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.UI.Framework.IoC;

    internal sealed class PremiumZalsalioTileVisibilityProvider : PremiumServicesTileVisibilityProviderBase
    {
        /// <summary>
        /// Stays null until the first visibility check that reaches IsAvailableFlags, then is
        /// reused.
        /// </summary>
        private IKlProductCompatibilityProvider? _klProductCompatibilityProvider;

        internal PremiumZalsalioTileVisibilityProvider(
            IProductFeature feature,
            FeatureCardTileType tileType,
            IUnityContainer container)
            : base(feature, tileType, container)
        {
        }

        /// <summary>
        /// &amp;&amp; short-circuits, so the compatibility provider is resolved only when
        /// HasPasswordManagerDocuments is true.
        /// </summary>
        protected override bool IsVisibleCore() =>
            this.PremiumFeatures.HasPasswordManagerDocuments
            && this.IsAvailableFlags();

        private bool IsAvailableFlags()
        {
            this._klProductCompatibilityProvider ??= this.Container.Resolve<IKlProductCompatibilityProvider>();
            // Uses the extension method, so any nonzero support flag counts as available.
            return this._klProductCompatibilityProvider.IsAvailable(KlProduct.Id.Zalsalio2);
        }
    }
}
