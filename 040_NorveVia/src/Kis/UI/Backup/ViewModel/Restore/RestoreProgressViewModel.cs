/*
 * Drives the view shown while a restore runs, reading progress, counts and timings from the
 * attached RestoreTask and exposing them for binding. Assigning RestoreTask hooks its statistics
 * and profile-state events: statistics changes refresh every bound property, and profile-state
 * changes keep IsTaskRunning in step, which in turn raises TaskStateChanged. The user's position
 * in the restore flow lives in the shared RestoreProcessStateObserver, which
 * SelectDestinationPathViewModel also writes, and both the abandon and cancel paths go through it.
 * Cancelling stops the task and, depending on that shared state, navigates back to the file
 * selection for the same backup.
 */
using JetBrains.Annotations;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using System;
using System.IO;
using System.Windows.Input;

using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
    public sealed class RestoreProgressViewModel : BaseViewModel

    {
        public RestoreProgressViewModel(RestoreProcessStateObserver restoreProcessStateObserver, IBackupViewNavigator backupNavigator)
            : base("Restore")
        {
            _backupNavigator = Guard.EnsureArgumentIsNotNull(backupNavigator);
            _restoreProcessStateObserver = Guard.EnsureArgumentIsNotNull(restoreProcessStateObserver);
            CancelCommand = new DelegateCommand(
                () =>
                    {
                        // Cancel needs a task to have been assigned first. After Stop, the
                        // file-selection view opens again only if the shared state is still
                        // watching-progress or user-stopped, and it gets the task's name, backup
                        // id and storage so the same backup can be browsed again.
                        Guard.IsNotNull(_restoreTask);
                        _restoreProcessStateObserver.State = RestoreProcessState.UserStoppedTask;
                        _restoreTask.Stop();
                        IsTaskRunning = false;
                        if (_restoreProcessStateObserver.State.In(RestoreProcessState.UserIsWatchingProgress, RestoreProcessState.UserStoppedTask))
                        {
                            _backupNavigator.ShowRestoreFiles(new RestoreTaskInfo { Name = _restoreTask.TaskName, Id = _restoreTask.BackupId, Storage = _restoreTask.Storage });
                        }
                    });
        }

        public event EventHandler TaskStateChanged = EmptyDelegate.For<EventHandler>();

        public bool IsTaskRunning
        {
            get
            {
                return _isTaskRunning;
            }

            private set
            {
                Tracer.TraceInformation($"Try set IsTaskRunning. Old = {_isTaskRunning}, new = {value}");
                // The callback passed to SetProperty raises TaskStateChanged, so the state
                // setters, the profile-state handler and the cancel command all notify listeners
                // through this one path.
                SetProperty(ref _isTaskRunning, value, () => TaskStateChanged(this, EventArgs.Empty), "IsTaskRunning");
            }
        }

        public bool IsTaskAbandoned
        {
            get
            {
                // Derived from the shared observer rather than stored here, so it reflects writes
                // made by any view model holding the same observer.
                return _restoreProcessStateObserver.State == RestoreProcessState.UserAbandonedTask;
            }
        }

        public bool IsWatchingProgress
        {
            get
            {
                return _restoreProcessStateObserver.State == RestoreProcessState.UserIsWatchingProgress;
            }
        }

        /// <summary>
        /// Records that the user is on this progress view. A later transition to a non-active
        /// profile state then turns this into an abandoned task.
        /// </summary>
        public void WatchProgress()
        {
            _restoreProcessStateObserver.State = RestoreProcessState.UserIsWatchingProgress;
        }

        public void AbandonTask()
        {
            _restoreProcessStateObserver.State = RestoreProcessState.UserAbandonedTask;
        }

        [UsedImplicitly]
        public string BackupName
        {
            get
            {
                return _restoreTask?.TaskName ?? string.Empty;
            }
        }

        [UsedImplicitly]
        public ICommand CancelCommand { get; }

        [UsedImplicitly]
        public double RestoreProgress
        {
            get
            {
                // Completion is scaled by 0.01, so a task reporting 45 yields 0.45.
                return _restoreTask == null ? 0.0 : _restoreTask.Completion * 0.01;
            }
        }

        [UsedImplicitly]
        public string CurrentFile
        {
            get
            {
                return _restoreTask == null ? string.Empty : Path.GetFileName(_restoreTask.CurrentFile);
            }
        }

        [UsedImplicitly]
        public uint RestoredFilesCount
        {
            get
            {
                return _restoreTask == null ? 0 : _restoreTask.RestoredFilesCount;
            }
        }

        [UsedImplicitly]
        public uint TotalFilesCount
        {
            get
            {
                return _restoreTask == null ? 0 : _restoreTask.TotalFilesCount;
            }
        }

        [UsedImplicitly]
        public TimeSpan ElapsedTime
        {
            get
            {
                return _restoreTask == null ? TimeSpan.Zero : _restoreTask.ElapsedTime;
            }
        }

        [UsedImplicitly]
        public bool IsCustomDestinationPath
        {
            get
            {
                // Non-blank only when a custom folder was chosen; SelectDestinationPathViewModel
                // stores an empty RestorePath when the original location is used.
                return !string.IsNullOrWhiteSpace(DestinationPath);
            }
        }

        [UsedImplicitly]
        public string DestinationPath
        {
            get
            {
                return _restoreTask?.RestorePath ?? string.Empty;
            }
        }

        public RestoreTask RestoreTask
        {
            get
            {
                return _restoreTask;
            }

            set
            {
                // Handlers are removed from the previous task before the new one is stored, so its
                // events can no longer update this view once replaced.
                Guard.ArgumentIsNotNull(value);
                if (_restoreTask != null)
                {
                    _restoreTask.StatisticsChanged -= Notify;
                    _restoreTask.ProfileStateChanged -= OnProfileStateChanged;
                }

                Tracer.TraceInformation($"Set new task for restore progress = {value?.ProfileName}");
                _restoreTask = value;
                if (_restoreTask != null)
                {
                    _restoreTask.StatisticsChanged += Notify;
                    _restoreTask.ProfileStateChanged += OnProfileStateChanged;
                }

                // Resynchronises the running flag with the new task's current state instead of
                // waiting for its next profile-state event.
                IsTaskRunning = _restoreTask?.IsRunning ?? false;
                RaisePropertyChanged(nameof(RestoreTask));
            }
        }

        /// <summary>
        /// Detaches and forgets the task; IsTaskRunning and the shared state are left as they are.
        /// </summary>
        public void Clear()
        {
            if (_restoreTask != null)
            {
                _restoreTask.StatisticsChanged -= Notify;
                _restoreTask.ProfileStateChanged -= OnProfileStateChanged;
                _restoreTask = null;
            }
        }

        /// <summary>
        /// A non-active new state ends tracking. A user still watching is marked as having
        /// abandoned the task, and only the profile-state handler is removed, so statistics updates
        /// keep flowing until Clear or a new task is assigned.
        /// </summary>
        private void OnProfileStateChanged(string profileName, ProfileState oldState, ProfileState newState)
        {
            IsTaskRunning = newState.IsActive();
            Tracer.TraceInformation($"Profile state changed. IsTaskRunning = {IsTaskRunning}");
            if (!IsTaskRunning)
            {
                if (IsWatchingProgress)
                {
                    AbandonTask();
                }

                if (_restoreTask != null)
                {
                    _restoreTask.ProfileStateChanged -= OnProfileStateChanged;
                }
            }
        }

        private void Notify(object sender, EventArgs args)
        {
            // Hands the refresh to InUiAsync instead of raising inline, and refreshes all
            // properties at once because a single statistics event can change several values.
            InUiAsync(RaiseAllPropertiesChanged);
        }

        private bool _isTaskRunning;
        private RestoreTask _restoreTask;
        private readonly IBackupViewNavigator _backupNavigator;
        private readonly RestoreProcessStateObserver _restoreProcessStateObserver;
    }
}
