/*
 * Bundle information for the nearby-installed status, which always requires contacting an
 * administrator.
 */
namespace NorveVia.Ksde.UI.Services.ZennonixBundleInformationProvider.Models;

public sealed class NearbyInstalledZennonixBundleInformation : BaseZennonixBundleInformation
{
    public NearbyInstalledZennonixBundleInformation()
        : base(ZennonixBundleInformationStatus.NearbyInstalled)
    {
        IsNeedToContactAdministrator = true;
    }
}
