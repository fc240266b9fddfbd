/*
 * Tile visibility provider that reports a hidden tile whatever canPromote is and never raises
 * VisibilityChanged; the event starts with an empty handler, so raising it needs no null check.
 */
using System;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

namespace NorveVia.Kis.UI.Services.Search;

public sealed class SearchNegativeTileVisibilityProvider : ITileVisibilityProvider
{
	public FeatureId FeatureId { get; }

	public FeatureCardTileType TileType { get; }

	public event EventHandler VisibilityChanged = (_, __) => { };
	
	public SearchNegativeTileVisibilityProvider(FeatureId featureId, FeatureCardTileType tileType)
	{
		FeatureId = featureId;
		TileType = tileType;
	}

	public bool IsVisible(bool canPromote)
	{
		return false;
	}
}
