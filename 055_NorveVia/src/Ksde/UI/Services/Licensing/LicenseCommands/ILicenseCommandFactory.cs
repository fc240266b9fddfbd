/*
 * Maps a license state and an actItem string to the LicenseCommand to offer.
 */
namespace NorveVia.Ksde.UI.Services.Licensing.LicenseCommands
{
    public interface ILicenseCommandFactory
    {
        LicenseCommand GetLicenseCommand(LicenseState licenseState, string actItem);
    }
}
