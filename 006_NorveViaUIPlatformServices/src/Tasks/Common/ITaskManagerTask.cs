/*
 * Common contract for a task: its state, flags derived from that state, which actions are allowed,
 * and pause, resume, stop and start calls that each return a bool. StateChanged carries state
 * transitions, while SessionChanged is a parameterless Action.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;

namespace NorveVia.UI.Platform.Services.Tasks.Common
{

public interface ITaskManagerTask
{
    event EventHandler<TaskStateChangedEventArgs> StateChanged;

    event Action SessionChanged;

    TaskState TaskState { get; }

    bool IsRunning { get; }

    bool IsPaused { get; }

    bool IsStopping { get; }

    bool IsFinished { get; } //Completed || Stopped || Failed

    bool IsCompleted { get; } //0 % found threats

    bool IsStopped { get; } //user canceled

    bool IsFailed { get; } //error occurred

    bool CanStart { get; }

    bool CanStop { get; }

    bool CanPause { get; }

    bool CanResume { get; }

    bool PauseAsync();
    bool ResumeAsync();
    bool StopAsync();
    bool StartAsync();
}

} // NorveVia.UI.Platform.Services.Tasks.Common
