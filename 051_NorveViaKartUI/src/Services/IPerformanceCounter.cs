/*
 * Supplies the total CPU usage as a double.
 */
namespace NorveVia.Kart.UI.Services
{
    public interface IPerformanceCounter
    {
        double GetTotalCpuUsage();
    }
}
