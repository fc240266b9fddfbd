/*
 * Three license outcomes for a marketplace product offer; NoLicense is zero, so it is the default
 * value.
 */
namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel
{
  public enum MarketplaceProductOfferLicenseStatus
  {
    NoLicense,
    ValidLicense,
    InvalidLicense,
  }
}
