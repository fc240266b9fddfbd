/*
 * Marketplace view stages: loading offer licenses, no offers to show, or offers ready to show.
 */
namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel
{
  public enum MarketplaceState
  {
    LoadOffersLicenses,
    NoProductOffers,
    ProductOffersAreReadyToShow
  }
}
