/*
 * Severity of the traffic tile, ordered from informational to warning to limit exceeded.
 */
namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    public enum TrafficTileStatus
    {
        Informational,
        Warning,
        LimitExceeded
    }
}
