/*
 * Runs the step where the user picks where restored files go and how name conflicts are handled,
 * then starts the restore. On navigation it takes the RestoreTask passed under the "restoreTask"
 * parameter, totals the non-directory files selected, registers the task with the conflict decider
 * and records UserIsSelectingPath in the shared state observer. The restore command writes the
 * chosen path onto the task, subscribes to its profile-state changes and starts it on a background
 * task while BuildingTaskData blocks repeat clicks. The first active state opens the progress
 * view, and a failed state opens the statistics dialog. Whether the region keeps this view alive
 * depends on the shared state.
 */
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Interactivity;
using Prism.Regions;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
    [UiEventStatistics]
    public sealed class SelectDestinationPathViewModel : BaseViewModel,
                                                         INavigationAware,
                                                         IUiEventModifierForCommandClick,
                                                         IRegionMemberLifetime
    {
        public const string RestoreTaskParameter = "restoreTask";

        public SelectDestinationPathViewModel(IBackupViewNavigator backupNavigator,
                                              RestoreProcessStateObserver restoreProcessStateObserver,
                                              RegionContextParametersRetriever retriever,
                                              RestoreConflictDecider restoreConflictDecider)
        {
            _backupNavigator = Guard.EnsureArgumentIsNotNull(backupNavigator);
            _restoreProcessStateObserver = Guard.EnsureArgumentIsNotNull(restoreProcessStateObserver);
            _restoreConflictDecider = Guard.EnsureArgumentIsNotNull(restoreConflictDecider);
            _retriever = Guard.EnsureArgumentIsNotNull(retriever);
            SelectFolderCommand = new DelegateCommand(
                () =>
                    {
                        // Opens the folder browser starting at the current custom path; the chosen
                        // path is written back through CustomPath, which also re-evaluates
                        // IsCustomPathValid.
                        var request = new BrowseFileOrFolderObject { Path = CustomPath };
                        FolderRequestInteraction.Raise(request, result => CustomPath = result.Path);
                    });
            RestoreDataCommand = new RelayCommand(
                () =>
                    {
                        // Set before the background work starts so the command's can-execute
                        // predicate disables it at once.
                        BuildingTaskData = true;
                        Task.Factory.StartNew(
                            () =>
                                {
                                    try
                                    {
                                        // An empty RestorePath stands for restoring to the
                                        // original location.
                                        _restoreTask.RestorePath = IsUseCustomPathSelected ? CustomPath : string.Empty;
                                        // Subscribing before ApplySettingsAndStart ensures a state
                                        // change raised during start-up reaches
                                        // OnTaskStateChanged.
                                        _restoreTask.ProfileStateChanged += OnTaskStateChanged;
                                        _restoreTask.ApplySettingsAndStart();
                                    }
                                    catch
                                    {
                                        // On failure the handler is removed again before
                                        // rethrowing, so a failed start leaves nothing attached to
                                        // the task.
                                        _restoreTask.ProfileStateChanged -= OnTaskStateChanged;
                                        throw;
                                    }
                                    finally
                                    {
                                        // Runs on both success and failure, clearing the busy flag
                                        // through InUiAsync so the command can be used again.
                                        InUiAsync(
                                            () =>
                                                {
                                                    BuildingTaskData = false;
                                                });
                                    }
                                });
                    },
                () => !BuildingTaskData && (!IsUseCustomPathSelected || IsCustomPathValid));
        }

        public BrowseFileOrFolderRequest FolderRequestInteraction { get; } = new BrowseFileOrFolderRequest();

        bool IRegionMemberLifetime.KeepAlive
        {
            get
            {
                // The view is kept in the region except after the user abandoned the task, a state
                // set by RestoreProgressViewModel.AbandonTask.
                return _restoreProcessStateObserver.State != RestoreProcessState.UserAbandonedTask;
            }
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            // Removes the start-up handler so this view model no longer reacts to the task after
            // navigating away.
            _restoreTask.ProfileStateChanged -= this.OnTaskStateChanged;
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            RestoreTask restoreTask;
            // When the parameter is absent, the task from an earlier navigation is kept, and the
            // guard that follows still requires one to exist.
            if (_retriever.TryExtractParameter(RestoreTaskParameter, out restoreTask))
            {
                _restoreTask = restoreTask;
            }

            Guard.IsNotNull(_restoreTask);
            // Directories are excluded from both totals; two files of sizes 10 and 20 plus one
            // folder give a count of 2 and a size of 30.
            SelectedFilesCount = this._restoreTask.RestoreFiles.Count(file => !file.IsDirectory);
            SelectedFilesSize = this._restoreTask.RestoreFiles.Where(file => !file.IsDirectory).Sum(file => file.Size);

            _restoreConflictDecider.RegisterRestoreTask(_restoreTask);

            _restoreProcessStateObserver.State = RestoreProcessState.UserIsSelectingPath;
            // Refreshes every binding because the task, counts and conflict option may all have
            // changed together.
            RaiseAllPropertiesChanged();
        }

        public bool IsUseCustomPathSelected
        {
            get
            {
                return this._useCustomPath;
            }

            set
            {
                // The callback re-raises IsCustomPathValid, and with it the data bound to that
                // property, whenever the selection changes.
                SetProperty(ref _useCustomPath, value, () => RaisePropertyChanged(nameof(IsCustomPathValid)), "IsUseCustomPathSelected");
            }
        }

        public string CustomPath
        {
            get
            {
                return _customPath;
            }

            set
            {
                SetProperty(ref _customPath, value, () => RaisePropertyChanged(nameof(IsCustomPathValid)), "CustomPath");
            }
        }

        public int SelectedFilesCount
        {
            get
            {
                return this._selectedFilesCount;
            }

            set
            {
                SetProperty(ref _selectedFilesCount, value, "SelectedFilesCount");
            }
        }

        public ulong SelectedFilesSize
        {
            get
            {
                return this._selectedFilesSize;
            }

            set
            {
                SetProperty(ref _selectedFilesSize, value, "SelectedFilesSize");
            }
        }

        public bool IsCustomPathValid
        {
            get
            {
                // Requires a non-blank, valid, rooted, non-network path to an existing directory;
                // a relative path such as backup fails the rooted check.
                return !string.IsNullOrWhiteSpace(this._customPath) && LongPath.IsValid(_customPath) && LongPath.IsPathRooted(_customPath) && !LongPath.CanBeNetworkPath(_customPath)
                                                                                 && LongPathDirectory.Exists(_customPath);
            }
        }

        public string BackupName
        {
            get
            {
                return this._restoreTask == null ? string.Empty : this._restoreTask.TaskName;
            }
        }

        public ICommand SelectFolderCommand { get; }

        public ICommand RestoreDataCommand { get; }

        public ObservableCollection<ConflictResolution> ConflictResolutions
        {
            get
            {
                // Builds a fresh collection of every ConflictResolution member on each read.
                return new ObservableCollection<ConflictResolution>(EnumOperations.GetMembers<ConflictResolution>());
            }
        }

        public ConflictResolution DefaultConflictResolution
        {
            get
            {
                // Converts between the task's RestoreConflictOption and the UI's
                // ConflictResolution; the setter writes through to the task, so the choice travels
                // with it when the restore starts.
                return this._restoreTask.DefaultRestoreConflictOption.ToConflictResolution();
            }

            set
            {
                _restoreTask.DefaultRestoreConflictOption = value.ToRestoreConflictOption();
                RaisePropertyChanged(nameof(DefaultConflictResolution));
            }
        }

        public bool BuildingTaskData
        {
            get
            {
                return this._buildingTaskData;
            }

            set
            {
                SetProperty(ref _buildingTaskData, value, "BuildingTaskData");
            }
        }

        void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
        {
            // Only clicks on the restore command get extra statistics data: whether the original
            // or a specified folder was used, and the default conflict choice as a fixed label.
            if (ReferenceEquals(command.Command, RestoreDataCommand))
            {
                builder.SetData(
                    new SelectRestoreFolderWindowNextData
                        {
                            Folder = IsUseCustomPathSelected ? "Specified" : "Original",
                            ConflictResolving =
                                DefaultConflictResolution switch
                                    {
                                        ConflictResolution.AskUser => "Ask",
                                        ConflictResolution.Overwrite => "Replace",
                                        ConflictResolution.KeepBoth => "SaveBoth",
                                        ConflictResolution.Skip => "DoNotRestore",
                                        _ => throw new UnexpectedValueException(DefaultConflictResolution)
                                    }
                        });
            }
        }

        private void OnRestoreTaskActivated()
        {
            _backupNavigator.ShowRestoreProgress();
        }

        private void OnRestoreTaskFailed()
        {
            _backupNavigator.ShowRestoreStatisticsDialog(_restoreTask);
        }

        private void OnTaskStateChanged(string profileName, ProfileState oldState, ProfileState newState)
        {
            // The handler is removed on the first active or failed state so each outcome triggers
            // navigation at most once; any other state keeps it waiting.
            if (newState.IsActive())
            {
                _restoreTask.ProfileStateChanged -= OnTaskStateChanged;
                OnRestoreTaskActivated();
            }
            else if (newState.IsFailed())
            {
                _restoreTask.ProfileStateChanged -= OnTaskStateChanged;
                OnRestoreTaskFailed();
            }
        }

        private int _selectedFilesCount;
        private ulong _selectedFilesSize;
        private bool _useCustomPath;
        private string _customPath;
        private bool _buildingTaskData;
        private RestoreTask _restoreTask;
        private readonly IBackupViewNavigator _backupNavigator;
        private readonly RestoreProcessStateObserver _restoreProcessStateObserver;
        private readonly RegionContextParametersRetriever _retriever;
        private readonly RestoreConflictDecider _restoreConflictDecider;
    }
}
