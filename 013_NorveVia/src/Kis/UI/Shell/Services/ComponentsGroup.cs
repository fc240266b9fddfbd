/*
 * Six groups that shell components are sorted into, protection through smart home.
 */
namespace NorveVia.Kis.UI.Shell.Services;

public enum ComponentsGroup
{
    Protection,
    Privacy,
    Performance,
    LicenseInfo,
    PremiumServices,
    SmartHome
}
