/*
 * Two licensing button kinds, one for each manager: license or subscription.
 */
namespace NorveVia.Kis.UI.Services.Ipm;

public enum IpmLicensingButtonType
{
    LicenseManager,
    SubscriptionManager
}
