/*
 * Where bundle information came from: NotFound, FromLicense, or NearbyInstalled.
 */
namespace NorveVia.Ksde.UI.Services.ZennonixBundleInformationProvider.Models
{
	public enum ZennonixBundleInformationStatus
	{
		NotFound,
		FromLicense,
		NearbyInstalled
	}
}
