/*
 * Target of a license command: Regions or Traffic.
 */
namespace NorveVia.Ksde.UI.Services.Licensing.LicenseCommands
{
	public enum LicenseCommandTarget
	{
		Regions,
		Traffic
	}
}
