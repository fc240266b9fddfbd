/*
 * Contract for an onboarding task that callers start, pause, resume or skip. They read its stage,
 * completion percentage and execution result, and dispose of it when they are done.
 */
using System;
using System.ComponentModel;
using NorveVia.Kis.UI.Scan.ViewModel.Common;

namespace NorveVia.Kis.UI.Onboarding.Messages.ScanMessage
{
  public interface ITaskState : INotifyPropertyChanged, IDisposable
  {
    /// <summary>
    /// Raised with the active task and its new stage; it is separate from the
    /// INotifyPropertyChanged notifications.
    /// </summary>
    event Action<ActiveTaskType, Stage> TaskStateChangedEvent;

    Stage TaskStage { get; }

    double CompletionPercentage { get; }

    ActiveTaskType ActiveTask { get; }

    DateTimeAutoCounter LastStopCounter { get; }

    TaskExecutionResult ExecutionResult { get; }

    bool CanPause { get; }

    bool CanResume { get; }

    bool CanSkip { get; }

    void Start();

    void Pause();

    void Resume();

    void Skip();
  }
}
