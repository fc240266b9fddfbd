/*
 * Scan view states, with None as the default zero value, placed before NeverRun.
 */
namespace NorveVia.Kis.UI.Scan.ViewModel.Common
{
	public enum ScanViewState
	{
		None,
		NeverRun,
		Running,
		Completed,
		Failed
	}
}
