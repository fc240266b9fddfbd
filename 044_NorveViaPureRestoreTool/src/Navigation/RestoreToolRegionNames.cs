/*
 * Holds the names of the UI regions the restore tool navigates into; AllRegions lists each one.
 */
namespace NorveVia.Pure.RestoreTool.Navigation
{
    public static class RestoreToolRegionNames
    {
        public const string MainWindowContainerRegion = "MainWindowContainerRegion";

        public static readonly string[] AllRegions = new string[]
        {
            MainWindowContainerRegion
        };
    }
}
