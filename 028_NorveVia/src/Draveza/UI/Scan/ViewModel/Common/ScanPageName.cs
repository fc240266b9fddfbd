/*
 * Names the seven scan-related pages, from the full scan page to the potentially unwanted program
 * scan page.
 */
namespace NorveVia.Kis.UI.Scan.ViewModel.Common
{
	public enum ScanPageName
	{
		FullScanPage,
		CriticalAreaScanPage,
		CustomAreaScanPage,
		RemovablesScanPage,
		TaskManagerPage,
		VulnerabilityScanPage,
		PotentiallyUnwantedProgramScanPage
	}
}
