/*
 * Traffic intensity levels as int values, from Unused 0 to High 3.
 */
namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
	public enum TrafficUsage : int
	{
		Unused,
		Low,
		Medium,
		High
	}
}
