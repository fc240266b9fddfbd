/*
 * Lets the user choose an optional custom destination folder and a default conflict resolution,
 * then starts a restore task. The task is fetched from RestoreTaskManager by the profile name
 * passed as a navigation parameter. RestoreDataCommand starts the task on a background task. It
 * listens to ProfileStateChanged until the first active or failed state, then hands off to
 * OnRestoreTaskActivated or OnRestoreTaskFailed in the derived class. OnNavigatedTo must run
 * before the conflict-resolution property or the restore command is used, because both dereference
 * RestoreTask.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;

using NorveVia.Kis.UI.Backup.ViewModel.Restore;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Platform.Services;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Interactivity;

using Prism.Regions;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    public abstract class BaseSelectDestinationPathViewModel : BaseViewModel, INavigationAware
    {
        public const string RestoreTaskParameter = "restoreTask";

        private bool _useCustomPath;
        private string _customPath;
        /// <summary>
        /// True while the background start is running; the restore command cannot execute while it
        /// is set.
        /// </summary>
        private bool _buildingTaskData;
        private readonly RestoreTaskManager _restoreTaskManager;

        public BrowseFileOrFolderRequest FolderRequestInteraction { get; } = new BrowseFileOrFolderRequest();

        protected BaseSelectDestinationPathViewModel(RestoreTaskManager restoreTaskManager)
        {
            _restoreTaskManager = Guard.EnsureArgumentIsNotNull(restoreTaskManager);

            SelectFolderCommand = new DelegateCommand(() =>
                                                      {
                                                          // Seeds the folder dialog with the current custom
                                                          // path; the callback writes the chosen path back,
                                                          // which re-raises the path-validity notification.
                                                          BrowseFileOrFolderObject browseFileOrFolderObject = new BrowseFileOrFolderObject { Path = CustomPath };
                                                          FolderRequestInteraction.Raise(browseFileOrFolderObject,
                                                                                         result => CustomPath = result.Path);
                                                      });

            RestoreDataCommand = new RelayCommand(() =>
                                                  {
                                                      BuildingTaskData = true;
                                                      Task.Factory.StartNew(() =>
                                                                            {
                                                                                // An empty RestorePath means restore to the original
                                                                                // location; the custom path is used only when that
                                                                                // option is selected.
                                                                                RestoreTask.RestorePath = IsUseCustomPathSelected ? CustomPath : string.Empty;
                                                                                // Subscribes before starting, so a state change
                                                                                // raised while ApplySettingsAndStart runs still
                                                                                // reaches the handler.
                                                                                RestoreTask.ProfileStateChanged += OnTaskStateChanged;
                                                                                try
                                                                                {
                                                                                    RestoreTask.ApplySettingsAndStart();
                                                                                }
                                                                                catch (Exception)
                                                                                {
                                                                                    // Detaches on failure so a later state change cannot
                                                                                    // also trigger a hook; the failure is reported only
                                                                                    // through OnRestoreTaskFailed.
                                                                                    RestoreTask.ProfileStateChanged -= OnTaskStateChanged;
                                                                                    OnRestoreTaskFailed();
                                                                                }
                                                                                finally
                                                                                {
                                                                                    // Reset even if starting throws, so the
                                                                                    // command is enabled again.
                                                                                    BuildingTaskData = false;
                                                                                }
                                                                            });
                                                  },
                                                  () => !BuildingTaskData && (!IsUseCustomPathSelected || IsCustomPathValid));
        }

        protected RestoreTask RestoreTask { get; private set; }

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public virtual void OnNavigatedFrom(NavigationContext navigationContext)
        {
            RestoreTask.ProfileStateChanged -= OnTaskStateChanged;
        }

        public virtual void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The parameter holds the profile name; the manager resolves it to the task this view
            // works on.
            string restoreTaskProfile = navigationContext.Parameters[RestoreTaskParameter].ToString();
            Guard.ArgumentIsNotNullOrEmpty(restoreTaskProfile, "!string.IsNullOrEmpty(restoreTaskProfile)");

            RestoreTask = _restoreTaskManager.GetRestoreTask(restoreTaskProfile);
            // Refreshes every binding, including BackupName and DefaultConflictResolution, which
            // depend on the newly set task.
            RaiseAllPropertiesChanged();
        }

        public bool IsUseCustomPathSelected
        {
            get { return _useCustomPath; }
            set
            {
                _useCustomPath = value;
                RaisePropertyChanged(nameof(IsUseCustomPathSelected));
                RaisePropertyChanged(nameof(IsCustomPathValid));
            }
        }

        public string CustomPath
        {
            get { return _customPath; }
            set
            {
                _customPath = value;
                RaisePropertyChanged(nameof(CustomPath));
                RaisePropertyChanged(nameof(IsCustomPathValid));
            }
        }

        /// <summary>
        /// All checks must pass: non-blank text, valid drive characters and length, a rooted path,
        /// not a possible network path, and an existing directory. For example, a relative
        /// "Restore" fails the rooted check.
        /// </summary>
        public bool IsCustomPathValid => !string.IsNullOrWhiteSpace(_customPath) &&
                                         LongPath.IsValid(_customPath, LongPathValidationFlags.ValidDriveChars | LongPathValidationFlags.ValidPathLength) &&
                                         LongPath.IsPathRooted(_customPath) &&
                                         !LongPath.CanBeNetworkPath(_customPath) &&
                                         LongPathDirectory.Exists(_customPath);

        /// <summary>
        /// Returns an empty name when bindings read it before navigation has set the task.
        /// </summary>
        public string BackupName => RestoreTask != null ? RestoreTask.BackupName : string.Empty;

        public ICommand SelectFolderCommand { get; }

        public ICommand RestoreDataCommand { get; }

        /// <summary>
        /// Builds a new collection of all enum members on each read.
        /// </summary>
        public ObservableCollection<ConflictResolution> ConflictResolutions =>
            new ObservableCollection<ConflictResolution>(EnumOperations.GetMembers<ConflictResolution>());

        public ConflictResolution DefaultConflictResolution
        {
            // Maps between the task's conflict option and the UI's ConflictResolution enum in both
            // directions.
            get { return RestoreTask.DefaultRestoreConflictOption.ToConflictResolution(); }
            set
            {
                RestoreTask.DefaultRestoreConflictOption = value.ToRestoreConflictOption();
                RaisePropertyChanged(nameof(DefaultConflictResolution));
            }
        }

        public bool BuildingTaskData
        {
            get { return _buildingTaskData; }
            set
            {
                _buildingTaskData = value;
                RaisePropertyChanged(nameof(BuildingTaskData));
            }
        }

        private void OnTaskStateChanged(string profileName, ProfileState oldState, ProfileState newState)
        {
            // Only active or failed states end the wait; any other state leaves the handler
            // attached. Detaching first ensures each hook runs at most once per start.
            if (newState.IsActive())
            {
                RestoreTask.ProfileStateChanged -= OnTaskStateChanged;
                OnRestoreTaskActivated();
            }
            else if (newState.IsFailed())
            {
                RestoreTask.ProfileStateChanged -= OnTaskStateChanged;
                OnRestoreTaskFailed();
            }
        }

        protected abstract void OnRestoreTaskActivated();
        /// <summary>
        /// May be called from the background task started by RestoreDataCommand, either when
        /// ApplySettingsAndStart throws or when the task reports a failed state.
        /// </summary>
        protected abstract void OnRestoreTaskFailed();
    }
}
