/*
 * Derives a license status and remaining days from one count: whole days from now to the
 * expiration date in local time, rounded down.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp.Marketplace;
using System;

namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel;

public static class ProductOfferLicenseStatusUtils
{
    public static MarketplaceProductOfferLicenseStatus GetLicenseStatus(LicenseInfo license)
    {
        if (!license.HasServiceCompatibleNotExpiredByPeriodsLicense)
        {
            return MarketplaceProductOfferLicenseStatus.NoLicense;
        }

        // An expiry 12 hours ago gives -0.5, floored to -1, so invalid; an unknown date stays
        // valid.
        if (license.CalculatedLicenseExpirationDate.HasValue &&
            GetDaysTillExpirationInteger(license.CalculatedLicenseExpirationDate.Value) < 0)
        {
            return MarketplaceProductOfferLicenseStatus.InvalidLicense;
        }

        return MarketplaceProductOfferLicenseStatus.ValidLicense;
    }
        
    public static uint GetLicenseDaysLeft(DateTime licenseExpirationDate)
    {
        var daysLeft = GetDaysTillExpirationInteger(licenseExpirationDate);
        // Negative counts become zero so the cast to uint cannot wrap.
        return (uint)Math.Max(0, daysLeft);
    }

    private static int GetDaysTillExpirationInteger(DateTime licenseExpirationDate)
    {
        return (int)Math.Floor((licenseExpirationDate.ToLocalTime() - DateTime.Now).TotalDays);
    }
}
