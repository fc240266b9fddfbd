/*
 * Lets the user pick files for a cloud backup, crawls each picked path and then runs and tracks
 * the backup task. It acts as both crawler callback and backup task callback, and it hands each
 * notification to InUiAsync so view-model state changes there. Callbacks that need a user decision
 * show a dialog through ConfirmationRequest and block the calling thread on a TaskCompletionSource
 * until the dialog closes. State moves from NotStarted to InProcess on Next, then between
 * InProcess and Paused, and task completion or cancellation hands control to the next stage. Pause
 * and Resume rely on the controller that Next creates, so they are only reachable after Next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ExpOssBase;
using NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.Extensions;
using NorveVia.Kis.UI.HardDriveHealthMonitor.PerformanceTuning.Utils;
using NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask;
using NorveVia.Platform.NativeInterop.Eka.Backup.OneshotBackupTask;
using NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler;
using NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.ViewModel
{
    /// <summary>
    /// Passes itself to the crawler factory and to RunBackupTask, so progress, errors and crawl
    /// results all arrive through the interface methods below.
    /// </summary>
    public sealed class SelectDataToCloudBackupViewModel : SelectDataBackupViewModel<CloudFileInfoViewModel>, ILocalFilesCrawlerCallback, IBackupTaskCallback
    {
        /// <summary>
        /// Invoked once the backup task ends, with true when it was canceled and false when it
        /// completed, plus the controller that ran it.
        /// </summary>
        private readonly Action<bool, IBackupTaskController> _nextAction;
        private readonly IBackupTaskFactory _backupTaskFactory;
        private readonly ILocalFilesCrawler _crawler;
        private readonly ICommand _cancelScenarioCommand;
        private CloudBackupState _state;
        /// <summary>
        /// Stays null until NextCommandExecute starts the task; Pause and Resume call it without a
        /// null check, so their state guards must keep them unreachable before that.
        /// </summary>
        private IBackupTaskController _backupController;
        private ulong _processedSize;
        private ulong _processedFiles;
        private double _processedSizePercentage;
        /// <summary>
        /// True while the cancel confirmation dialog is open; either answer clears it, and while it
        /// is set Deactivate leaves the crawler and backup running.
        /// </summary>
        private bool _isCancelConfirmationRequestRaising;

        public SelectDataToCloudBackupViewModel(
            IBackupTaskFactory backupTaskFactory,
            ILocalFilesCrawlerFactory crawlerFactory,
            DriveCommonInformation badDriveInformation,
            Action backAction,
            Action<bool, IBackupTaskController> nextAction,
            ICommand cancelScenarioCommand)
            : base(badDriveInformation)
        {
            // backAction is only checked here and then passed straight to BackCommand.
            Guard.ArgumentIsNotNull(backAction, nameof(backAction));
            _backupTaskFactory = Guard.EnsureArgumentIsNotNull(backupTaskFactory, nameof(backupTaskFactory));
            _nextAction = Guard.EnsureArgumentIsNotNull(nextAction, nameof(nextAction));
            _cancelScenarioCommand = Guard.EnsureArgumentIsNotNull(cancelScenarioCommand, nameof(cancelScenarioCommand));
            // The crawler gets this instance as its callback, so crawl results come back through
            // PathDataUpdated, PathReadFailed and FileFormatError.
            _crawler = Guard.EnsureArgumentIsNotNull(crawlerFactory, nameof(crawlerFactory)).CreateCrawler(this, true);
            CancelCommand = new DelegateCommand(CancelCommandExecute);
            // The State setter raises CanExecuteChanged for Pause, Resume and Back but not for
            // this command, so its enablement depends on RelayCommand's own requery.
            NextCommand = new RelayCommand(NextCommandExecute, () => State == CloudBackupState.NotStarted && AllFilesAreReady());
            BackCommand = new DelegateCommand(backAction, () => State == CloudBackupState.NotStarted);
            PauseCommand = new DelegateCommand(PauseCommandExecute, () => State == CloudBackupState.InProcess);
            ResumeCommand = new DelegateCommand(ResumeCommandExecute, () => State == CloudBackupState.Paused);
            State = CloudBackupState.NotStarted;
        }

        public override void Deactivate()
        {
            base.Deactivate();

            // Skipping the stop here keeps a running backup alive when the view deactivates while
            // the cancel dialog is shown.
            if (_isCancelConfirmationRequestRaising == false)
            {
                StopRemoting();
            }
        }

        public InteractionRequest ConfirmationRequest { get; } = new InteractionRequest();

        public bool PathDataUpdated(PathData item)
        {
            Guard.ArgumentIsNotNull(item, nameof(item));
            // Only the Canceled and Finished crawl states are forwarded; any other state is
            // ignored, and the method returns true in every case.
            switch (item.CrawlingState)
            {
                case CrawlingState.Canceled:
                    _ = InUiAsync(() => OnCrawlerItemCancel(item));
                    break;
                case CrawlingState.Finished:
                    _ = InUiAsync(() => OnCrawlerItemFinish(item));
                    break;
            }

            return true;
        }

        public ReadFailAction PathReadFailed(ulong rootId, string path, ulong? size)
        {
            // The completion source is set only when the dialog closes, so Task.Result blocks the
            // crawler's calling thread until the user picks a ReadFailAction.
            var tcs = new TaskCompletionSource<ReadFailAction>();
            _ = InUiAsync(() =>
            {
                var pathReadFailedRequest = new PathReadFailedNotificationViewModel(path, size);
                ConfirmationRequest.Raise(
                    pathReadFailedRequest,
                    () => tcs.TrySetResult(pathReadFailedRequest.Action));
            });
            return tcs.Task.Result;
        }

        public bool FileFormatError(ulong rootId, string path, ulong? size, uint sameCount, out FileFormatAction action, out bool applyToAll)
        {
            // Same blocking pattern as PathReadFailed, carrying the chosen action and the DoSame
            // flag together as a tuple.
            var tcs = new TaskCompletionSource<Tuple<FileFormatAction, bool>>();
            _ = InUiAsync(() =>
            {
                var fileFormatErrorVm = new FileFormatFailedNotificationViewModel(path, size, sameCount);
                ConfirmationRequest.Raise(
                    fileFormatErrorVm,
                    () => tcs.TrySetResult(new Tuple<FileFormatAction, bool>(fileFormatErrorVm.Action, fileFormatErrorVm.DoSame)));
            });
            var tuple = tcs.Task.Result;
            action = tuple.Item1;
            applyToAll = tuple.Item2;
            return true;
        }

        public bool TaskStateChanged(BackupTaskState state)
        {
            Tracer.TraceMethodInfo($"{nameof(state)} = {state}");
            // Completed leads to the next stage with isCanceled false and Canceled with true;
            // every other state is only traced.
            if (state == BackupTaskState.Completed)
            {
                MoveToNextStage(false);
            }
            else if (state == BackupTaskState.Canceled)
            {
                MoveToNextStage(true);
            }

            return true;
        }

        public BackupFailAction BackupFailed(string path, BackupFailure errorType)
        {
            Tracer.TraceMethodInfo($"{nameof(path)} = {path}, {nameof(errorType)} = {errorType}");
            var tcs = new TaskCompletionSource<BackupFailAction>();
            _ = InUiAsync(() =>
            {
                var backupFailedVm = new BackupFailedNotificationViewModel(path, errorType);
                ConfirmationRequest.Raise(
                    backupFailedVm,
                    () =>
                    {
                        // TrySetResult returns false if the source was already completed, and the
                        // trace records that result with the chosen action.
                        var result = tcs.TrySetResult(backupFailedVm.Action);
                        Tracer.TraceMethodInfo($"result={result}, action={backupFailedVm.Action}");
                    });
            });
            return tcs.Task.Result;
        }

        public BackupFailAction CloudProviderFailed(CloudFailure errorType)
        {
            Tracer.TraceMethodInfo($"{nameof(errorType)} = {errorType}");
            var tcs = new TaskCompletionSource<BackupFailAction>();
            _ = InUiAsync(() =>
            {
                var backupFailedVm = new CloudProviderFailedNotificationViewModel(errorType);
                ConfirmationRequest.Raise(
                    backupFailedVm,
                    () => tcs.TrySetResult(backupFailedVm.Action));
            });
            return tcs.Task.Result;
        }

        public bool StatisticsChanged(BackupTaskStatistics statistics)
        {
            _ = InUiAsync(() =>
            {
                var newProcessedSize = statistics.ProcessedSize;
                var newProcessedFiles = statistics.ProcessedFiles;
                var totalSize = statistics.TotalSize;
                var totalFiles = statistics.TotalFiles;
                Tracer.TraceDebug($"BackupTaskStatistics updated ProcessedSize: {newProcessedSize};ProcessedFiles: {newProcessedFiles};TotalSize: {totalSize};TotalFiles: {totalFiles}");
                ProcessedSize = newProcessedSize;
                ProcessedFiles = newProcessedFiles;
                // Percentage is computed from the same snapshot, so the three displayed values
                // stay consistent with one statistics update.
                ProcessedSizePercentage = CalculateSizePercentage(newProcessedSize, totalSize, newProcessedFiles, totalFiles);
            });
            return true;
        }

        public ulong ProcessedSize
        {
            get => _processedSize;
            private set => SetProperty(ref _processedSize, value, nameof(ProcessedSize));
        }

        public double ProcessedSizePercentage
        {
            get => _processedSizePercentage;
            private set => SetProperty(ref _processedSizePercentage, value, nameof(ProcessedSizePercentage));
        }

        public ulong ProcessedFiles
        {
            get => _processedFiles;
            private set => SetProperty(ref _processedFiles, value, nameof(ProcessedFiles));
        }

        public bool BackupStarted(ulong itemId)
        {
            _ = InUiAsync(() =>
            {
                Tracer.TraceMethodInfo($"{nameof(itemId)} = {itemId}");
                // SingleOrDefault throws if two items share a PathId; ids with no matching item
                // are silently ignored.
                var file = FileItems.SingleOrDefault(fi => fi.PathId == itemId);
                if (file != null)
                {
                    file.State = CloudFileBackupState.InProgress;
                }
            });
            return true;
        }

        public bool BackupCompleted(ulong itemId)
        {
            _ = InUiAsync(() =>
            {
                Tracer.TraceMethodInfo($"{nameof(itemId)} = {itemId}");
                var file = FileItems.SingleOrDefault(fi => fi.PathId == itemId);
                if (file != null)
                {
                    file.State = CloudFileBackupState.Finished;
                }
            });
            return true;
        }

        public DelegateCommand ResumeCommand { get; }

        public DelegateCommand BackCommand { get; }

        public ICommand CancelCommand { get; }

        public DelegateCommand PauseCommand { get; }

        public bool IsPaused => State == CloudBackupState.Paused;

        public string FolderName { get; } = NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.Extensions.FolderNameProvider.GetFolderName();

        public CloudBackupState State
        {
            get => _state;
            private set
            {
                // The early return avoids duplicate change notifications and a redundant trace
                // line when the state is set to its current value.
                if (_state == value)
                {
                    return;
                }

                Tracer.TraceInformation($"Switching {nameof(CloudBackupState)} from {_state} to {value}");
                _state = value;
                RaisePropertyChanged(nameof(State));
                RaisePropertyChanged(nameof(IsPaused));
                // IsPaused is derived from State, so its notification must be raised with State's;
                // the three commands re-query because their guards read State.
                PauseCommand.RaiseCanExecuteChanged();
                ResumeCommand.RaiseCanExecuteChanged();
                BackCommand.RaiseCanExecuteChanged();
            }
        }

        protected override CloudFileInfoViewModel Factory(string path)
        {
            // Each file item receives the shared crawler so it can take part in crawling its own
            // path.
            return new CloudFileInfoViewModel(_crawler, path);
        }

        protected override void OnRemoveFileFromBackup(CloudFileInfoViewModel fileItem)
        {
            // The path is removed from the crawler before the base class drops the item from the
            // list.
            _crawler.RemovePath(fileItem.PathId);
            base.OnRemoveFileFromBackup(fileItem);
        }

        protected override void AddFilesToBackup(string[] files)
        {
            // Files dropped or added after the backup has started are ignored, so the running
            // task's item list stays fixed.
            if (State == CloudBackupState.NotStarted)
            {
                base.AddFilesToBackup(files);
            }
        }

        private double CalculateSizePercentage(ulong processedSize, ulong totalSize, ulong processedFiles, ulong totalFiles)
        {
            // A zero total size falls back to file counts: 3 of 4 files gives 75, and no files at
            // all gives 100; otherwise size is used, where 1 of 8 bytes gives 12.5, which
            // Math.Round rounds to even as 12.
            return totalSize == 0
                ? totalFiles == 0 ? 100 : Math.Round(100 * ((processedFiles * 1.0) / totalFiles))
                : Math.Round(100 * ((processedSize * 1.0) / totalSize));
        }

        private void OnCrawlerItemFinish(PathData crawlerItem)
        {
            // Crawl results for items already removed from the list are logged and dropped.
            var file = FileItems.SingleOrDefault(fi => fi.PathId == crawlerItem.Id);
            if (file is null)
            {
                Tracer.TraceWarning($"Finished. Item with id {crawlerItem.Id} was not found in collection. Skipping");
                return;
            }

            file.CrawlerFinished(crawlerItem);
        }

        private void OnCrawlerItemCancel(PathData crawlerItem)
        {
            var file = FileItems.SingleOrDefault(fi => fi.PathId == crawlerItem.Id);
            if (file is null)
            {
                Tracer.TraceWarning($"Canceled. Item with id {crawlerItem.Id} was not found in collection. Skipping");
                return;
            }

            // A canceled crawl also removes the item from the list, so it never reaches the
            // backup.
            file.CrawlerCancel();
            FileItems.Remove(file);
        }

        private void CancelCommandExecute()
        {
            Tracer.TraceInformation($"User pressed Cancel. Current state is {State}");
            // Before the backup starts there is nothing to pause, so cancel stops the crawler and
            // ends the scenario without asking.
            if (State == CloudBackupState.NotStarted)
            {
                StopRemoting();
                _cancelScenarioCommand.Execute(this);
                return;
            }

            // Remembering the prior state lets the decline path resume only a backup that was
            // running before Cancel was pressed.
            var wasPaused = State == CloudBackupState.Paused;
            PauseCommandExecute();
            var cancelConfirmationRequestViewModel = new CancelConfirmationRequestViewModel(
                () =>
                {
                    StopRemoting();
                    _cancelScenarioCommand.Execute(this);
                    _isCancelConfirmationRequestRaising = false;
                },
                () =>
                {
                    if (!wasPaused)
                    {
                        ResumeCommandExecute();
                    }

                    _isCancelConfirmationRequestRaising = false;
                });
            // Set before Raise so that a Deactivate triggered while the dialog is shown already
            // sees the flag.
            _isCancelConfirmationRequestRaising = true;
            ConfirmationRequest.Raise(cancelConfirmationRequestViewModel);
        }

        private void NextCommandExecute()
        {
            // Switching state first disables Next and Back before the task is started.
            State = CloudBackupState.InProcess;
            var backupItems = FileItems.Select(f => new BackupItem
            {
                Path = f.FullPath,
                Id = f.PathId,
                BackupPath = f.BackupPath,
                FilesCount = f.TotalFilesCount,
                TotalSize = (ulong)f.Size,
            }).ToList();
            // The cast throws if the selected target is not a CloudDriveViewModel; paths the
            // crawler skipped are passed along with the items.
            _backupController = _backupTaskFactory.RunBackupTask(
                FolderNameProvider.ConvertToSafe(FolderName),
                ((CloudDriveViewModel)SelectedBackupTarget).Storage.StorageId,
                backupItems,
                _crawler.GetSkippedPaths(),
                this);
        }

        private void ResumeCommandExecute()
        {
            // Controller first, then State, so the command guards update only after the task has
            // been told to resume.
            _backupController.Resume();
            State = CloudBackupState.InProcess;
        }

        private void PauseCommandExecute()
        {
            _backupController.Pause();
            State = CloudBackupState.Paused;
        }

        private void MoveToNextStage(bool isCanceled)
        {
            Tracer.TraceInformation($"Moving to next stage, canceling: {isCanceled}");
            // The next-stage action runs through InUiAsync, and the controller is passed on so the
            // next stage can use it.
            _ = InUiAsync(() => _nextAction.Invoke(isCanceled, _backupController));
        }

        private void StopRemoting()
        {
            // Stopping runs on a separate task and is not awaited, so callers return at once; the
            // null-conditional calls skip the controller when the backup never started.
            _ = Task.Factory.StartNew(() =>
             {
                 Tracer.TraceInformation($"Canceling crawler:{_crawler != null};" +
                                         $" backupController:{_backupController != null}");
                 _crawler?.Cancel();
                 _backupController?.Stop();
             });
        }
    }
}
