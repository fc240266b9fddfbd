/*
 * Gives the number of functions a components group has for a product type, used for navigation
 * tiles.
 */
using NorveVia.Kis.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Dashboard.Services.NavigationTiles;

public interface INavigationTileFunctionsCountProvider
{
  uint GetComponentsGroupFunctionsCountByTier(ComponentsGroup group, ProductType productType);
}
