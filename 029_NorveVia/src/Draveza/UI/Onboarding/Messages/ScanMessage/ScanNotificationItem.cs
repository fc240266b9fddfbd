/*
 * Keeps a notification that cannot be deleted while it runs a background scan sequence and shows
 * whichever step is active. The constructor attaches to the scan logic's events and then starts
 * the scan. Step start, step completion and logic completion events are moved onto the UI thread
 * before they change state. Stage changes are expected to arrive on the UI thread already. The
 * pause, resume and skip commands act on whatever task is active at the moment, and OnDelete
 * detaches every handler.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Threading;

using NorveVia.Kis.UI.Services.Scan;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;

using NorveVia.Kis.UI.Chat.ViewModel.Notifications;
using NorveVia.Kis.UI.Onboarding.Services;

using DelegateCommand = NorveVia.UI.Framework.Mvvm.DelegateCommand;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Onboarding.Messages.ScanMessage
{
    [UiEventStatistics]
    public sealed class ScanNotificationItem : NotificationItem
    {
        private readonly DelegateCommand _pauseCommand;
        private readonly DelegateCommand _resumeCommand;
        private readonly DelegateCommand _skipCommand;
        private readonly BackgroundScanLogic _backgroundScanLogic;
        /// <summary>
        /// Starts at Ready until the first step reports its own stage; the setter raises change
        /// notifications only when the value actually differs.
        /// </summary>
        private Stage _stage = Stage.Ready;

        public ScanNotificationItem(BackgroundScanLogic backgroundScanLogic)
        {
            _backgroundScanLogic = Guard.EnsureArgumentIsNotNull(backgroundScanLogic);

            // Each command forwards to the task that is active when it runs, and reports it cannot
            // execute while no task is set; availability is re-queried only when
            // OnTaskStageChanged raises CanExecuteChanged.
            _pauseCommand = new DelegateCommand(() => { ActiveRunningTask?.Pause(); },
                                      () => ActiveRunningTask?.CanPause ?? false);
            _resumeCommand = new DelegateCommand(() => { ActiveRunningTask?.Resume(); },
                                       () => ActiveRunningTask?.CanResume ?? false);
            _skipCommand = new DelegateCommand(() => { ActiveRunningTask?.Skip(); },
                                     () => ActiveRunningTask?.CanSkip ?? false);

            // Stays non-deletable until the scan logic reports completion in OnLogicCompleted.
            CanDelete = false;

            // Handlers are attached before StartBackgroundScan so that events raised once the scan
            // begins are not missed.
            _backgroundScanLogic.LogicCompletedEvent += OnLogicCompleted;
            _backgroundScanLogic.StepStartedEvent += OnStepStarted;
            _backgroundScanLogic.StepCompletedEvent += OnStepCompleted;
            _backgroundScanLogic.TaskStageChangedEvent += OnTaskStageChanged;

            _backgroundScanLogic.StartBackgroundScan();
        }

        /// <summary>
        /// Exposes the pause command; ScanTaskMonitor.Pause stops the scan instead when its profile
        /// cannot be paused.
        /// </summary>
        public ICommand StopCommand => _pauseCommand;

        public ICommand ResumeCommand => _resumeCommand;

        public ICommand SkipCommand => _skipCommand;

        public Stage Stage
        {
            get
            {
                return _stage;
            }
            private set
            {
                if (_stage != value)
                {
                    Tracer.TraceDebug($"{nameof(Stage)} changed: '{_stage}' -> '{value}' for '{ActiveTask}' task");
                    _stage = value;
                    RaisePropertyChanged(nameof(Stage));
                    // NotificationType is derived from Stage, so it is re-announced with it.
                    RaisePropertyChanged(nameof(NotificationType));
                }
            }
        }

        public ActiveTaskType ActiveTask
        {
            get
            {
                // With no running task this casts 0 to ActiveTaskType.
                return (ActiveTaskType)(ActiveRunningTask?.ActiveTask ?? 0);
            }
        }
        
        public ITaskState? ActiveRunningTask
        {
            get;
            private set;
        }

        public override NotificationType NotificationType
        {
            get
            {
                // Only a completed scan task that detected threats maps to Error. For example, a
                // completed scan with ThreatsDisinfected gives Completed, a running scan gives
                // Normal, and any other task type gives Normal.
                return ActiveTask switch
                {
                    ActiveTaskType.ScanTask => Stage switch
                    {
                        Stage.Completed => ScanResult switch
                        {
                            ScanResult.ThreatsDetected => NotificationType.Error,
                            _ => NotificationType.Completed
                        },
                        _ => NotificationType.Normal
                    },
                    _ => NotificationType.Normal
                };
            }
        }

        public TaskExecutionResult ExecutionResult => (TaskExecutionResult)(ActiveRunningTask?.ExecutionResult ?? 0);
        /// <summary>
        /// Falls back to NoThreats when there is no task or the task is not a scan.
        /// </summary>
        public ScanResult ScanResult => ActiveRunningTask is ScanTaskMonitor task ? task.Result : ScanResult.NoThreats;
        /// <summary>
        /// Stays null until the first step completes.
        /// </summary>
        public bool? IsPreviousTaskSuccessful { get; private set; }

        protected internal override void OnDelete()
        {
            _backgroundScanLogic.LogicCompletedEvent -= OnLogicCompleted;
            _backgroundScanLogic.StepStartedEvent -= OnStepStarted;
            _backgroundScanLogic.StepCompletedEvent -= OnStepCompleted;
            _backgroundScanLogic.TaskStageChangedEvent -= OnTaskStageChanged;
            // Clearing the task makes every command report it cannot execute and ActiveTask fall
            // back to 0.
            ActiveRunningTask = null;
        }

        private void OnLogicCompleted()
        {
            InUiAsync(() => CanDelete = true);
        }

        private void OnStepStarted(ITaskState task)
        {
            InUiAsync(() =>
            {
                // The new step replaces the previous task, and its current stage is applied at
                // once, so the old task's stage is not carried over.
                ActiveRunningTask = task;
                Stage = task.TaskStage;
                RaisePropertyChanged(nameof(ActiveRunningTask));
                RaisePropertyChanged(nameof(ActiveTask));
            });
        }

        private void OnStepCompleted(ITaskState task)
        {
            InUiAsync(() =>
            {
                // Records whether the step that just ended succeeded, so the view can show the
                // previous step's outcome while the next step runs.
                IsPreviousTaskSuccessful = task.ExecutionResult == TaskExecutionResult.Successful;
                RaisePropertyChanged(nameof(IsPreviousTaskSuccessful));
            });
        }

        private void OnTaskStageChanged(ActiveTaskType taskType, Stage stage)
        {
            // Unlike the other handlers, this one does not marshal and must already run on the UI
            // thread.
            Guard.AssertIsUiThread();

            // Drops stage reports for any task other than the active one, such as a late event
            // from a previous step, so Stage never reflects a stale task.
            if (ActiveTask != taskType)
            {
                Tracer.TraceError($"Unexpected {stage} stage arrived for {taskType} while another task {ActiveTask} is active");
                return;
            }

            Stage = stage;

            // Pause, resume and skip availability depends on the task's stage, so each command is
            // re-queried after every accepted change.
            _pauseCommand.RaiseCanExecuteChanged();
            _resumeCommand.RaiseCanExecuteChanged();
            _skipCommand.RaiseCanExecuteChanged();
            RaisePropertyChanged(nameof(ExecutionResult));
        }
    }
}
