/*
 * Two health values; Bad is 0, so the default reads Bad.
 */
namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Common
{
    public enum HealthType
    {
        Bad,
        Normal
    }
}
