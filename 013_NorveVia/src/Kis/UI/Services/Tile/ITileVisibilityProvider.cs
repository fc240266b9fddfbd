/*
 * Reports whether one feature's card tile of a given type is visible. Passing canPromote false
 * asks for visibility without promotion, and VisibilityChanged signals that the answer may differ.
 */
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using System;

namespace NorveVia.Kis.UI.Services.Tile;

public interface ITileVisibilityProvider
{
    FeatureId FeatureId { get; }

    FeatureCardTileType TileType { get; }

    bool IsVisible(bool canPromote = true);

    event EventHandler VisibilityChanged;
}
