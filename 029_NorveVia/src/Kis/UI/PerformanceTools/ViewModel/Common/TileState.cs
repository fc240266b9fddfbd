/*
 * A tile's run states, with completion split into result and no-result cases.
 */
namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;

public enum TileState
{
    NeverRun,
    Running,
    CompletedHasResult,
    CompletedNoResult,
    Failed,
    Fixing,
    BackgroundRunning
}
