/*
 * Why the UI is blocked: no license, or agreements that were not accepted.
 */
namespace NorveVia.Ksde.UI.Services.Licensing.LicenseTypes
{
	public enum GuiBlockingReason
	{
		NoLicense,
		UnavailableByAgreementsNotAccepted
	}
}
