/*
 * Taskbar progress states: the default state, or a task in progress.
 */
namespace NorveVia.Platform.UI.Shell.ProgressTaskBar
{
    public enum TaskBarState
    {
        Default,
        InProgress
    }
}
