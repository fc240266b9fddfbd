/*
 * Enumerates the states of a scan status bar, where Idle is zero and therefore the default value.
 */
namespace NorveVia.Kis.UI.Protection.ViewModel
{
	public enum ScanStatusBarState
	{
		Idle,
		InProgress,
		HasThreats,
		Error,
		Paused
	}
}
