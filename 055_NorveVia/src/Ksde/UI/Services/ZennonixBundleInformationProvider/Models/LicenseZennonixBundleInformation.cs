/*
 * Bundle information for a licence. It decides whether the user must contact an administrator from
 * the licence's bundled flag, the selling-buttons service and whether the licence is anonymous.
 * All inputs are logged before the decision.
 */
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.ZennonixBundleInformationProvider.Models;

public sealed class LicenseZennonixBundleInformation : BaseZennonixBundleInformation
{
    private static readonly ComponentTracer _tracer = ComponentTracer.Get(nameof(LicenseZennonixBundleInformation));

    public LicenseZennonixBundleInformation(
        BaseLicenseType license,
        bool isAnonymousLicense,
        SellingButtonsVisibilityService sellingButtonsVisibilityService)
        : base(ZennonixBundleInformationStatus.FromLicense)
    {
        license.ArgumentIsNotNull();
        sellingButtonsVisibilityService.ArgumentIsNotNull();

        var isZennonixBundledLicense = license.IsZennonixBundled;
        var shouldShowManageableBuyButtons = sellingButtonsVisibilityService.ShouldShowManageableBuyButtons(license);
        var isLicenseDetailsUrlAvailable = license.IsLicenseDetailsUrlAvailable;

        _tracer.TraceInformation($"{nameof(isAnonymousLicense)} = {isAnonymousLicense}; " +
            $"{nameof(isZennonixBundledLicense)} = {isZennonixBundledLicense}; " +
            $"{nameof(shouldShowManageableBuyButtons)} = {shouldShowManageableBuyButtons}; " +
            $"{nameof(isLicenseDetailsUrlAvailable)} = {isLicenseDetailsUrlAvailable}");

        // Because && binds tighter than ||, a licence that is not bundled always gives false. A
        // bundled one gives true when buy buttons show. Without buy buttons, a bundled
        // non-anonymous licence with an available details URL gives true, and an anonymous one
        // gives false.
        IsNeedToContactAdministrator = isZennonixBundledLicense &&
            (shouldShowManageableBuyButtons || !isAnonymousLicense && isLicenseDetailsUrlAvailable);
    }
}
