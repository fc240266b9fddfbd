/*
 * Region name constants; AllRegions collects them and holds only MainWindow.
 */
namespace NorveVia.Ksde.UI.Services.ViewNavigation
{
    public static class RegionNames
    {
        public const string MainWindow = "MainWindow";

        public static readonly string[] AllRegions =
        {
            MainWindow,
        };
    }
}
