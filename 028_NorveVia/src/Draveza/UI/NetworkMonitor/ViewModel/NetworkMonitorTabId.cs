/*
 * Identifies the four Network Monitor tabs by fixed explicit values 0 to 3.
 */
namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
    public enum NetworkMonitorTabId
    {
        NetworkActivity = 0,
        OpenPorts = 1,
        NetworkTraffic = 2,
        BlockedComputers = 3,
    }
}
