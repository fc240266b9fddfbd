/*
 * User actions, starting explicitly at StartCustomScan 0 and numbered consecutively up to
 * EnableProtection 7.
 */
namespace NorveVia.Kis.UI.Services
{
	public enum UserAction
	{
		StartCustomScan = 0,
		StartFullScan,
		StartQuickScan,
		StartRemovableDriveScan,
		StartCustomScanFromShell,
		StartVulnerabilityScan,
		StartUpdater,
		EnableProtection
	}
}
