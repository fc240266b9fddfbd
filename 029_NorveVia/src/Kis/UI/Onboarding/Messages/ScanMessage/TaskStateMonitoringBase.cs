/*
 * Tracks one task's lifecycle for a view model. Profile-state notifications are mapped, on the UI
 * thread, to an execution result and a stage. Each new stage recomputes a 0..1 completion
 * fraction, refreshes bindings, raises TaskStateChangedEvent and, on completion, calls the
 * callback given to the constructor. Subclasses supply the task type, its capabilities, start,
 * pause and resume, the raw percentage, and hooks for stopping, skipping, disposing and percentage
 * changes. Percentage updates can also come through UpdateCompletionPercentThrottle, and Dispose
 * runs the subclass hook before resetting the last-stop counter.
 */
using System;
using System.Windows.Threading;
using NorveVia.Kis.UI.NetworkMonitor.Service;
using NorveVia.Kis.UI.Scan.Model;
using NorveVia.Kis.UI.Scan.ViewModel.Common;
using NorveVia.Kis.UI.Scan.ViewModel.Interfaces;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Core.Async;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Extensions.Doubles;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Onboarding.Messages.ScanMessage
{
    /// <summary>
    /// Represent the base class for all monitored task states.
    /// </summary>
    public abstract class TaskStateMonitoringBase : BaseViewModel, ITaskState
    {
        private readonly Action _onTaskCompletion;

        /// <summary>
        /// Wraps the read of TaskCompletionPercentage in a ThrottledFunc with a 300 ms interval.
        /// </summary>
        private readonly ThrottledFunc<double> _updateCompletionPercentFunc;

        /// <summary>
        /// Throttle for updating completion percent for tasks.
        /// </summary>
        protected readonly ExecutionThrottle UpdateCompletionPercentThrottle;

        protected TaskStateMonitoringBase(Action onTaskCompletion) : base("Chat")
        {
            _onTaskCompletion = onTaskCompletion;
            _updateCompletionPercentFunc
                = ThrottledFunc<double>.ThrottleFunc(() => TaskCompletionPercentage, TimeSpan.FromMilliseconds(300));

            // The throttled value is read wherever ExecutionThrottle runs this action. Applying it
            // is then queued with InUiAsync, so CompletionPercentage and its notifications change
            // on the UI thread.
            UpdateCompletionPercentThrottle = new ExecutionThrottle(
                () => {
                    Tracer.TraceDebug("Processing change statistics event");

                    double completionPercent = _updateCompletionPercentFunc.Execute();
                    InUiAsync(() => UpdateCompletionPercent(completionPercent));
                });
        }

        public Stage TaskStage
        {
            get => _taskStage;
            protected set
            {
                // Returning on an unchanged stage keeps repeated notifications from re-raising
                // events or running the completion callback a second time.
                if (_taskStage == value) return;

                Tracer.TraceInformation($"Setting new task stage from {_taskStage} to {value}.");

                _taskStage = value;
                // This runs after the field is stored because UpdateCompletionPercent switches on
                // TaskStage: Completed forces 1.0 and Ready forces 0.0.
                UpdateCompletionPercent(TaskCompletionPercentage);

                // Both Completed and Paused count as stopping, so LastStopCounter and
                // OnTaskStopping are handled before bindings and subscribers are notified.
                if (_taskStage.In(Stage.Completed, Stage.Paused))
                {
                    OnSettingTaskStoppingStage();
                }

                RaiseAllPropertiesChanged();
                // The event field starts with an empty delegate, so Invoke needs no null check.
                TaskStateChangedEvent.Invoke(ActiveTask, _taskStage);

                if (_taskStage == Stage.Completed)
                {
                    Tracer.TraceInformation("Task has been completed");
                    _onTaskCompletion?.Invoke();
                }
            }
        }

        public double CompletionPercentage
        {
            get => _percentage;
            private set
            {
                // Values that NearlyEqual treats as equal within double.Epsilon are ignored, so
                // there is no notification and no OnCompletionPercentageChanged call.
                if (_percentage.NearlyEqual(value, double.Epsilon)) return;

                Tracer.TraceInformation($"CompletionPercentage changed from '{_percentage}' -> '{value}'");

                _percentage = value;
                RaisePropertyChanged(nameof(CompletionPercentage));
                OnCompletionPercentageChanged();
            }
        }

        public TaskExecutionResult ExecutionResult
        {
            get => _executionResult;
            protected set
            {
                if (_executionResult == value) return;

                _executionResult = value;
                RaisePropertyChanged(nameof(ExecutionResult));
            }
        }

        /// <summary>
        /// Starts as DateTimeAutoCounter.Empty, and Dispose puts it back to Empty.
        /// </summary>
        public DateTimeAutoCounter LastStopCounter
        {
            get;
            protected set;
        } = DateTimeAutoCounter.Empty;

        private TaskExecutionResult _executionResult = TaskExecutionResult.Undefined;
        private Stage _taskStage = Stage.Ready;
        private double _percentage = 0;

        public event Action<ActiveTaskType, Stage> TaskStateChangedEvent = delegate {};

        // It should implement on upper class
        public abstract ActiveTaskType ActiveTask { get; }

        public abstract bool CanPause { get; }
        public abstract bool CanResume { get; }
        public abstract bool CanSkip { get; }

        public abstract void Start();
        public abstract void Pause();
        public abstract void Resume();

        // It should implement on upper class
        protected abstract bool IsRunning { get; }
        protected abstract bool IsCompleted { get; }
        protected abstract bool IsStopped { get; }
        protected abstract bool IsFailed { get; }
        protected abstract bool IsFinished { get; }

        protected abstract void OnTaskDisposing();
        protected abstract void OnTaskStopping();
        protected abstract void OnTaskSkipping();

        protected abstract void OnCompletionPercentageChanged();

        protected abstract double TaskCompletionPercentage { get; }

        #region Handling of ProfileState events

        protected void OnProfileStateChanged(ProfileState oldState, ProfileState newState)
        {
            Tracer.TraceMethodCall($"{nameof(oldState)}={oldState}; {nameof(newState)}={newState}");
            // ProfileState values without a case leave the result and stage untouched.
            // ExecutionResult is set before TaskStage, so the stage's property refresh and event
            // already see the new result.
            InUiAsync(() => {
                Tracer.TraceMethodInfo($"Task state changed from {oldState} to {newState}");
                switch (newState)
                {
                    case ProfileState.Running:
                        ExecutionResult = TaskExecutionResult.Undefined;
                        TaskStage = Stage.Running;
                        break;
                    case ProfileState.Paused:
                        ExecutionResult = TaskExecutionResult.Undefined;
                        TaskStage = Stage.Paused;
                        break;
                    case ProfileState.Completed:
                        ExecutionResult = TaskExecutionResult.Successful;
                        TaskStage = Stage.Completed;
                        break;
                    // Stopped ends as Completed with Canceled, which still fires the completion
                    // callback. Failed goes to Paused with Failed, so the task stops without that
                    // callback.
                    case ProfileState.Stopped:
                        ExecutionResult = TaskExecutionResult.Canceled;
                        TaskStage = Stage.Completed;
                        break;
                    case ProfileState.Failed:
                        ExecutionResult = TaskExecutionResult.Failed;
                        TaskStage = Stage.Paused;
                        break;
                }
            });
        }

        #endregion   // Handling of ProfileState events


        #region IDisposable

        public void Dispose()
        {
            // The subclass hook runs before the counter is stopped and replaced.
            OnTaskDisposing();

            LastStopCounter?.StopTimer();
            LastStopCounter = DateTimeAutoCounter.Empty;
        }

        #endregion


        public void Skip()
        {
            // Marking Completed sets the fraction to 1.0, runs the stopping logic, fires the event
            // and calls the completion callback. If the stage is already Completed, the setter
            // returns early and none of this repeats.
            OnTaskSkipping();
            TaskStage = Stage.Completed;
        }

        protected void OnSettingTaskStoppingStage()
        {
            // The counter update is only queued to the UI thread, while OnTaskStopping runs at
            // once. The counter can therefore change after OnTaskStopping returns.
            InUiAsync(LastStopCounter.Update);
            OnTaskStopping();
        }


        /// <summary>
        /// Updates the CompletionPercentage from collected statistics for all kinds of scan tasks.
        /// </summary>
        private void UpdateCompletionPercent(double completionPercent)
        {
            // Input is a 0..100 percentage. While Running, 45 gives 0.45, 130 clamps to 1.0 and -5
            // clamps to 0. Completed and Ready ignore the input.
            CompletionPercentage = TaskStage switch {
                Stage.Completed => 1.0,
                Stage.Ready => 0.0,
                _ => Clamp01(completionPercent / 100.0),
            };
        }

        /// <summary>
        /// A NaN input matches neither bound and is returned unchanged.
        /// </summary>
        internal static double Clamp01(double value)
        {
            return value switch {
                < 0 => 0,
                > 1 => 1,
                _ => value,
            };
        }
    }
}
