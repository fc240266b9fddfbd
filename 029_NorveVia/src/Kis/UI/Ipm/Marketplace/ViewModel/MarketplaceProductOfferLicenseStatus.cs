namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel
{
  public enum MarketplaceProductOfferLicenseStatus
  {
    NoLicense,
    ValidLicense,
    InvalidLicense,

    // Other spellings that callers use for the members above.
    NotActivated = NoLicense,
    Activated = ValidLicense,
    Expired = InvalidLicense
  }
}
