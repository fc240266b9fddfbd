/*
 * Detailed success of a task: None, no problems, reset by user, problems ignored, or fixed.
 */
namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks;

public enum TaskSuccessDetailedState
{
    None,
    NoProblems,
    ResetByUser,
    ProblemsIgnored,
    Fixed
}
