/*
 * Mode of the license details view: either Info or Detach.
 */
namespace NorveVia.Ksde.UI.Licensing.ViewModel
{
	public enum LicenseDetailsState
	{
		Info,
		Detach
	}
}
