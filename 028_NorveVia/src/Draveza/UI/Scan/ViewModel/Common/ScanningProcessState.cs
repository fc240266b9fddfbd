/*
 * Scanning process phases, numbered implicitly from Initialization 0 to Working 5.
 */
namespace NorveVia.Kis.UI.Scan.ViewModel.Common
{
	public enum ScanningProcessState
	{
		Initialization,
		CalculatingTime,
		Finalization,
		NotRunning,
		Completed,
		Working
	}
}
