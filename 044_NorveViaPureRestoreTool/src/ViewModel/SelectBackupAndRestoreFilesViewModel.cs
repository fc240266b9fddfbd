/*
 * Lets the user open a storage, see its backups and pick one whose snapshots are then loaded. A
 * navigation parameter supplies the storage id, and the storage is opened asynchronously. After it
 * opens, LoadStorageBackups runs on the UI thread, brings BackupList into line with the storage
 * and selects the first backup. The SelectedBackup setter then starts snapshot loading, or falls
 * back to the backup selection state when nothing is selected.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Backup.ViewModel.Restore;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Pure.RestoreTool.Navigation;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Threading.Executing;
using Prism.Regions;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    [UsedImplicitly]
    public sealed class SelectBackupAndRestoreFilesViewModel : BaseSelectRestoreFilesViewModel,
        INavigationAware
    {
        public const string StorageIdParameter = nameof(StorageId);

        private BackupInfo _selectedBackup;

        public SelectBackupAndRestoreFilesViewModel(
            IRestoreToolViewLauncher restoreToolViewLauncher,
            IBackupViewLauncher backupViewLauncher,
            IStorageManager storageManager,
            RestoreTaskManager restoreTaskManager,
            IUnityContainer container) :

            base(backupViewLauncher, storageManager, restoreTaskManager, container)
        {
            // The command is disabled while an operation is in progress.
            SelectStorageCommand = new RelayCommand(
                restoreToolViewLauncher.ShowSelectStorage,
                () => !IsInProgressState);
        }

        public ObservableCollection<BackupInfo> BackupList { get; } = new ();

        public ICommand SelectStorageCommand { get; private set; }

        public BackupInfo SelectedBackup
        {
            get => _selectedBackup;
            set
            {
                _selectedBackup = value;

                RaisePropertyChanged(nameof(SelectedBackup));

                // For example, a storage with no backups leaves BackupList empty, so
                // FirstOrDefault gives null and the state returns to SelectBackup.
                if (value != null)
                    LoadSnapshotsFromBackupAsync(value.Id, value.Name);

                else
                    State = SelectRestoreFilesViewModelState.SelectBackup;
            }
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            string id = (string)navigationContext.Parameters[StorageIdParameter];

            // A null id, such as when the navigation request has no storage parameter, leaves the
            // view unchanged.
            if (id != null)
            {
                // The backup list loads even if this view model has been
                // disposed by the time the storage opens.
                OpenStorageAsync(id)
                    .ContinueOnUi(
                        LoadStorageBackups);
            }
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        protected override NorveVia.Platform.NativeInterop.Eka.ResultCode OpenStorage(
            string storageId,
            bool shouldAlwaysAskPassword = true)
        {
            // Whatever the caller asks for, this view always opens storages with
            // shouldAlwaysAskPassword set to false.
            return base.OpenStorage(storageId, shouldAlwaysAskPassword: false);
        }

        private void LoadStorageBackups()
        {
            ResultCode res = Storage.GetBackups(out var backups);

            // Any nonzero result code leaves the current list and selection unchanged.
            if ((uint)res != 0)
                return;

            // Both differences are materialized with ToList and ToArray before BackupList changes,
            // because Except is lazy and would otherwise enumerate the collection while it is
            // being modified.
            var addedBackups = backups
                .Except(BackupList, BackupInfoComparer.Instance)
                .ToList();

            var deletedBackups = BackupList
                .Except(backups, BackupInfoComparer.Instance)
                .ToArray();

            // The list is updated in place rather than replaced, so bound views receive only the
            // individual changes. For example, a list of {A, B} and a storage that returns {B, C}
            // gives A, B, C after the add and B, C after the removal, and B is selected.
            BackupList.AddRange(addedBackups);
            BackupList.RemoveRange(deletedBackups);

            SelectedBackup = BackupList.FirstOrDefault();
        }
    }
}
