/*
 * Bundle information for the not-found status, which never requires contacting an administrator.
 */
namespace NorveVia.Ksde.UI.Services.ZennonixBundleInformationProvider.Models;

public sealed class NotFoundZennonixBundleInformation : BaseZennonixBundleInformation
{
    public NotFoundZennonixBundleInformation()
        : base(ZennonixBundleInformationStatus.NotFound)
    {
        IsNeedToContactAdministrator = false;
    }
}
