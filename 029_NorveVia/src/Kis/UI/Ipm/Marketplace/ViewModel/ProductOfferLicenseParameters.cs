/*
 * Carries an offer's license status, optional expiration date and optional activation license id
 * as read-only values fixed at construction.
 */
using System;

namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel;

public sealed class ProductOfferLicenseParameters(
    MarketplaceProductOfferLicenseStatus licenseStatus,
    DateTime? licenseExpirationDate,
    Guid? activationLicenseId
)
{
    public MarketplaceProductOfferLicenseStatus LicenseStatus { get; } = licenseStatus;
    public DateTime? ExpirationDate { get; } = licenseExpirationDate;
    public Guid? ActivationLicenseId { get;} = activationLicenseId;
}
