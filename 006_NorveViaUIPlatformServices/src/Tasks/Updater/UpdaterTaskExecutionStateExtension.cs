using NorveVia.Platform.NativeInterop.Enums.TaskManager;

namespace NorveVia.UI.Platform.Services.Tasks.Updater;

public static class UpdaterTaskExecutionStateExtension
{
    /// <summary>
    /// The updater task runs while it is started (automatically or by hand); as for the task
    /// manager's sessions, every other active state except Paused and Stopped counts as running too.
    /// </summary>
    public static bool IsRunning(this TaskExecutionState state)
    {
        return state is TaskExecutionState.StartedAutomatic or TaskExecutionState.StartedManual
            or TaskExecutionState.Starting or TaskExecutionState.Running or TaskExecutionState.Pausing
            or TaskExecutionState.Resuming or TaskExecutionState.Stopping;
    }
}
