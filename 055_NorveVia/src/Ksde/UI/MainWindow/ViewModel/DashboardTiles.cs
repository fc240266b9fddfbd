/*
 * Which dashboard tiles to show: traffic, license, or both together.
 */
namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    public enum DashboardTiles
    {
        Traffic,

        License,

        Both
    }
}
