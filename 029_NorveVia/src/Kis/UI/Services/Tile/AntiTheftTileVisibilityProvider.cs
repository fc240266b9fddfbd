/*
 * Decides whether the anti-theft feature card tile is shown. It hands the base class the
 * anti-theft feature resolved through the container, and it adds a feature-flag anti-theft support
 * check on top of the base promo rule.
 */
using NorveVia.Platform.UI.Shell.FeatureFlags;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.Services.Tile;

public sealed class AntiTheftTileVisibilityProvider(IUnityContainer container)
    : TileVisibilityProviderBase(container.Resolve<IProductFeaturesProvider>().GetFeatureById(FeatureId.AntiTheft),
        FeatureCardTileType.AntiTheft, container)
{
    private readonly FeatureFlagsProvider _featureFlagsProvider = container.Resolve<FeatureFlagsProvider>();

    protected override bool IsPromoAllowed => base.IsPromoAllowed && _featureFlagsProvider.HasAntiTheftSupport;

    protected override bool IsVisibleCore()
    {
        var antiThiftfeature = Feature;
        // The null check comes first, so a missing feature hides the tile instead of throwing.
        return antiThiftfeature != null
               && antiThiftfeature.IsAvailable
               && !antiThiftfeature.IsBlockedByFeatureFlag
               && !antiThiftfeature.IsBlockedByCountryRestrictions;
    }
}
