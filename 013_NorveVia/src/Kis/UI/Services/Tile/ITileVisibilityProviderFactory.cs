/*
 * Builds a visibility provider for one product feature and tile type.
 */
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

namespace NorveVia.Kis.UI.Services.Tile;

public interface ITileVisibilityProviderFactory
{
    ITileVisibilityProvider Create(IProductFeature feature, FeatureCardTileType tileType);
}
