/*
 * Chat notification that starts a full scan as soon as it is constructed and mirrors the scan
 * service's progress in bindable properties. The constructor attaches three service event handlers
 * in Initialize, pulls the current counts, then calls StartScan, and OnDelete detaches the same
 * handlers. The completed and total task counts feed Progress, and a ratio of exactly 1 schedules
 * a switch to the Finished state, which also changes NotificationType. The commands let the user
 * restart, cancel or hide the notification.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Chat.ViewModel.Notifications;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Notification = NorveVia.Kis.UI.Chat.ViewModel.Notifications.NotificationItem;

namespace NorveVia.Kis.UI.Onboarding.Messages.ScanMessage
{
    [UiEventStatistics]
    public sealed class TotalScanNotificationItem : Notification
    {
        private TotalScanTaskType _totalScanTaskType;
        private TotalScanState _totalScanState;
        private int _taskCount;
        private int _completedTaskCount;
        private bool _inProgress;
        private double _checkProgress;
        private bool _isNotificationVisible;
        /// <summary>
        /// Pause between progress reaching 1 and the state becoming Finished; FinishAfterDelay
        /// checks progress again after it.
        /// </summary>
        public readonly TimeSpan _completionDelay = TimeSpan.FromSeconds(0.5);

        private readonly ITotalScanService _totalScanService;

        public TotalScanNotificationItem(ITotalScanService totalScanService)
        {
            _totalScanService = Guard.EnsureArgumentIsNotNull(totalScanService);
            StartCheckCommand = new DelegateCommand(StartScan);
            CancelCheckCommand = new DelegateCommand(CancelScan);
            CloseCommand = new DelegateCommand(Close);

            // Initialize runs before StartScan so the handlers are attached before StartCheck can
            // raise events.
            Initialize();
            StartScan();
        }

        public ICommand CancelCheckCommand
        {
            get;
        }

        public ICommand StartCheckCommand
        {
            get;
        }

        public ICommand CloseCommand
        {
            get;
        }

        public TotalScanTaskType TotalScanTaskType
        {
            get => _totalScanTaskType;
            private set
            {
                if (_totalScanTaskType != value)
                {
                    _totalScanTaskType = value;
                    RaisePropertyChanged(nameof(TotalScanTaskType));
                }
            }
        }

        public TotalScanState TotalScanState
        {
            get => _totalScanState;
            private set
            {
                if (_totalScanState != value)
                {
                    _totalScanState = value;
                    RaisePropertyChanged(nameof(TotalScanState));
                    // NotificationType is computed from TotalScanState, so it is announced
                    // together with it.
                    RaisePropertyChanged(nameof(NotificationType));
                }
            }
        }

        /// <summary>
        /// Changing the total only announces Progress; the stored ratio is recomputed through
        /// UpdateProgress, which is passed when CompletedTaskCount is set.
        /// </summary>
        public int TaskCount { get => _taskCount; set => SetProperty(ref _taskCount, value, () => RaisePropertyChanged(nameof(Progress))); }

        public int CompletedTaskCount { get => _completedTaskCount; set => SetProperty(ref _completedTaskCount, value, UpdateProgress); }

        /// <summary>
        /// IsCanceled is read live from the service, so it is announced whenever this flag changes.
        /// </summary>
        public bool IsProgress { get => _inProgress; set => SetProperty(ref _inProgress, value, () => RaisePropertyChanged(nameof(IsCanceled))); }

        public bool IsCanceled => _totalScanService.IsCanceled;

        public double Progress { get => _checkProgress; set => SetProperty(ref _checkProgress, value); }

        public bool IsNotificationVisible
        {
            get => _isNotificationVisible;
            private set
            {
                if (_isNotificationVisible != value)
                {
                    _isNotificationVisible = value;
                    RaisePropertyChanged(nameof(IsNotificationVisible));
                }
            }
        }

        public override NotificationType NotificationType => TotalScanState == TotalScanState.Finished ? NotificationType.Completed : NotificationType.Normal;

        protected internal override void OnDelete()
        {
            _totalScanService.CompletedTaskCountChanged -= OnCompletedTaskCountChanged;
            _totalScanService.TaskStatusChanged -= OnTaskStatusChanged;
            _totalScanService.IsProgressChanged -= OnScanningProgressChanged;
        }

        private void Initialize()
        {
            _totalScanService.CompletedTaskCountChanged += OnCompletedTaskCountChanged;
            _totalScanService.TaskStatusChanged += OnTaskStatusChanged;
            UpdateTaskCountInfo();

            _totalScanService.IsProgressChanged += OnScanningProgressChanged;
            // Pulls the current progress flag and task count once, since the handler only runs on
            // later changes.
            OnScanningProgressChanged(_totalScanService.IsProgress);
            // Called again here because UpdateTaskCountInfo set the completed count before
            // TaskCount was read, when the total could still be 0 and the ratio was skipped.
            UpdateProgress();

            IsNotificationVisible = true;
        }

        private void StartScan()
        {
            CompletedTaskCount = 0;
            // The task type is the completed count cast to the enum, so the reset to 0 selects the
            // enum's 0 value.
            TotalScanTaskType = (TotalScanTaskType)CompletedTaskCount;
            TotalScanState = TotalScanState.Running;
            _totalScanService.StartCheck();
        }

        private void CancelScan()
        {
            TotalScanState = TotalScanState.Cancelled;
            _totalScanService.CancelCheck();
            // Refreshes IsProgress, IsCanceled and TaskCount from the service right after
            // cancelling, without waiting for IsProgressChanged.
            OnScanningProgressChanged(_totalScanService.IsProgress);
        }

        private void Close()
        {
            IsNotificationVisible = false;
        }

        private void OnScanningProgressChanged(bool inProgress)
        {
            IsProgress = inProgress;
            TaskCount = _totalScanService.TaskCount;
        }

        private void OnCompletedTaskCountChanged(object _, EventArgs __) => UpdateTaskCountInfo();

        private void OnTaskStatusChanged(TotalScanTaskType taskType, ScanTaskState taskState) => UpdateTaskCountInfo();

        private void UpdateTaskCountInfo()
        {
            CompletedTaskCount = _totalScanService.CompletedTaskCount;
            // Same cast as in StartScan: with 2 tasks completed, the type becomes the enum value
            // 2.
            TotalScanTaskType = (TotalScanTaskType)CompletedTaskCount;
        }

        private void UpdateProgress()
        {
            if (TaskCount == 0)
            {
                // With no known total there is no ratio, so Progress keeps its previous value.
                return;
            }

            // Example: 3 of 4 tasks gives 0.75, while 4 of 4 gives exactly 1.0 and leads to the
            // finished state.
            Progress = (double)CompletedTaskCount / TaskCount;
            if (Progress == 1d)
            {
                // Moves to the finished state half a second later without blocking the calling thread.
                FinishAfterDelay();
            }
        }

        private async void FinishAfterDelay()
        {
            await Task.Delay(_completionDelay);
            // Checked again after the delay: if a restart reset the completed count in the
            // meantime, Progress is no longer 1 and the state stays Running.
            if (Progress == 1d)
            {
                TotalScanState = TotalScanState.Finished;
            }
        }
    }
}
