/*
 * Declares one call that opens the performance tools application ignore list.
 */
namespace NorveVia.Kis.UI.PotentiallyUnwantedProgram.Services
{
    public interface IPupsViewLauncher
    {
        void ShowPerformanceToolsApplicationIgnoreList();
    }
}
