/*
 * Two traffic monitor notification kinds: CannotConnect is zero, ConnectionBlocked one.
 */
namespace NorveVia.Kis.UI.Balloons.ViewModel.TaskBalloons
{
    public enum TrafficMonitorNotificationType
    {
        CannotConnect,
        ConnectionBlocked
    }
}
