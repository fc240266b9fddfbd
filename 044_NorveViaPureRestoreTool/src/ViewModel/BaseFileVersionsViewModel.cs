/*
 * Base view model for a page listing the backed-up versions of one file. Navigation supplies a
 * restore task profile and a file name; OnNavigatedTo resolves the task and starts background
 * loads of the version history and the file's icon. The history load opens a storage on the worker
 * thread and hands it to the UI thread, where it stays until navigating away closes it. The Open
 * command previews a selected version from that storage, and the Restore command records the
 * selected snapshot in the task before showing the destination chooser.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using NorveVia.Kis.UI.Backup.ViewModel.Restore;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    public abstract class BaseFileVersionsViewModel : BaseViewModel, INavigationAware
    {
        /// <summary>
        /// Navigation parameter keys; callers must pass both, since OnNavigatedTo calls ToString on
        /// each value.
        /// </summary>
        public const string RestoreTaskParameter = "restoreTask";
        public const string FilenameParameter = "filename";

        private ObservableCollection<FileVersionItemViewModel> _fileVersions = new();
        private FileVersionItemViewModel _selectedFileVersion;
        
        //initial data
        private RestoreTask _restoreTask;
        private string _filename;

        /// <summary>
        /// Storage opened by LoadFileHistory, assigned on the UI thread and closed in
        /// OnNavigatedFrom.
        /// </summary>
        private IStorage _storage;
        private ImageSource _fileIcon;

        private readonly IStorageManager _storageManager;
        private readonly RestoreTaskManager _restoreTaskManager;

        protected BaseFileVersionsViewModel(IBackupViewLauncher viewLauncher, 
            IStorageManager storageManager,
            RestoreTaskManager restoreTaskManager)
            : base(TraceComponents.Backup)
        {
            _storageManager = Guard.EnsureArgumentIsNotNull(storageManager);
            _restoreTaskManager = Guard.EnsureArgumentIsNotNull(restoreTaskManager);
            
            RestoreCommand = new RelayCommand(() =>
            {
                // The chosen snapshot is stored on the restore task object itself before the
                // destination chooser opens for the task's profile.
                _restoreTask.Snapshot = SelectedFileVersion.Snapshot;
                viewLauncher.ShowSelectRestoreDestination(_restoreTask.ProfileName);
            }, () => _selectedFileVersion != null);
            OpenCommand = new RelayCommand(OpenFilePreview, () => _selectedFileVersion != null);
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            _storage?.Close();
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true lets the region reuse this instance for every navigation, so
            // OnNavigatedTo replaces all initial data each time.
            return true;
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            string restoreTaskProfile = navigationContext.Parameters[RestoreTaskParameter].ToString();
            Guard.ArgumentIsNotNullOrEmpty(restoreTaskProfile, "!string.IsNullOrEmpty(restoreTaskProfile)", nameof(restoreTaskProfile));

            _restoreTask = _restoreTaskManager.GetRestoreTask(restoreTaskProfile);

            _filename = navigationContext.Parameters[FilenameParameter].ToString();
            Guard.Assert(!string.IsNullOrEmpty(_filename), "!string.IsNullOrEmpty(_filename)");
            
            // History and icon load in parallel on background tasks that are not awaited, so both
            // fill in after navigation returns.
            Task.Factory.StartNew(LoadFileHistory);
            Task.Factory.StartNew(LoadFileIcon);

            RaisePropertyChanged(nameof(BackupName));
        }

        public RelayCommand RestoreCommand { get; }
        public RelayCommand OpenCommand { get; }

        public ObservableCollection<FileVersionItemViewModel> FileVersions
        {
            get => _fileVersions;
            set
            {
                _fileVersions = value;
                RaisePropertyChanged(nameof(FileVersions));
            }
        }

        public FileVersionItemViewModel SelectedFileVersion
        {
            get => _selectedFileVersion;
            set
            {
                _selectedFileVersion = value;
                RaisePropertyChanged(nameof(SelectedFileVersion));
                RestoreCommand.RaiseCanExecuteChanged();
                OpenCommand.RaiseCanExecuteChanged();
            }
        }

        public string BackupName => _restoreTask != null ? _restoreTask.BackupName : string.Empty;

        public string FileName => Path.GetFileName(_filename);

        public ImageSource FileIcon
        {
            get => _fileIcon;
            private set
            {
                _fileIcon = value;
                RaisePropertyChanged(nameof(FileIcon));
            }
        }

        private void LoadFileHistory()
        {           
            Tracer.TraceInformation($"Searching for file versions for {_filename}");

            //NOTE: Эко не умеет работать с хранилищами на разных потоках, поэтому каждый раз отдельный вызов с получением хранилища в рабочем потоке
            //и с последующей передачей его для закрытия.
            IStorage storage = _storageManager.GetStorage(_restoreTask.StorageId);
            if (storage.Open() == ResultCode.sOk)
            {
                var fileHistory = storage.GetFileHistory(_restoreTask.BackupId, _filename);
                var fileVersions = fileHistory
                    .OrderByDescending(entry => entry.Snapshot)
                    .Select((entry, index) => new FileVersionItemViewModel((uint)(fileHistory.Count - index), entry.Snapshot));

                // The collection is built and published on the UI thread, and the storage is kept
                // together with it so a listed version can be previewed.
                InUiAsync(() =>
                {
                    _storage = storage;
                    FileVersions = new ObservableCollection<FileVersionItemViewModel>(fileVersions);
                });
            }
        }

        private void LoadFileIcon()
        {
            string filenameExtension = Path.GetExtension(_filename);
            ImageSource icon = null;

            if (!string.IsNullOrEmpty(filenameExtension))
            {
                icon = IconRetriever.GetIconForType(filenameExtension, NativeIconSize.ExtraLarge);
            }

            // A file without an extension, or whose type yields no icon, falls back to the generic
            // icon returned for an empty name.
            if (icon == null)
            {
                icon = IconRetriever.GetIcon(string.Empty, NativeIconSize.ExtraLarge, false);
            }

            FileIcon = icon;
        }

        private void OpenFilePreview()
        {
            // Reads the selected snapshot of the file from the storage kept by LoadFileHistory,
            // using the backup of the current restore task.
            FilePreviewLauncher.OpenFilePreview(_storage, _restoreTask.BackupId, _filename, SelectedFileVersion.Snapshot);
        }
    }
}
