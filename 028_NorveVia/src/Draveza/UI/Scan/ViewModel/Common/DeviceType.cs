/*
 * Scan device filter: All is 0 and RemovableDisk is 1.
 */
namespace NorveVia.Kis.UI.Scan.ViewModel.Common
{
	public enum DeviceType
	{
		All,
		RemovableDisk
	}
}
