/*
 * Two license terms: Commercial is zero, Subscription one, implicitly.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Services;

public enum LicenseTerm
{
    Commercial,
    Subscription
}
