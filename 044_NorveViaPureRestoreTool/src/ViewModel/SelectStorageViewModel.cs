/*
 * Storage selection step of the restore tool. Before connecting to a new storage, it looks for an
 * already known storage of the same type with exactly the same root folder and reuses it, and only
 * otherwise does it connect through the base class. GoBackCommand returns to the main backup view.
 */
using System;
using System.Linq;
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.ViewModel.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Pure.RestoreTool.Navigation;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using BackupError = NorveVia.Pure.RestoreTool.Services.BackupError;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    [UsedImplicitly]
    public sealed class SelectStorageViewModel : BaseSelectStorageViewModel
    {
        public SelectStorageViewModel(
            StorageManager storageManager,
            IBackupViewLauncher viewLauncher,
            IRestoreToolViewLauncher restoreToolViewLauncher,
            Func<AddStorageSettingsViewModel> addStorageSettingsViewModelFactory) :
            
            base(storageManager, viewLauncher, addStorageSettingsViewModelFactory)
        {
            restoreToolViewLauncher.ArgumentIsNotNull(nameof(restoreToolViewLauncher));

            GoBackCommand = new DelegateCommand(() => restoreToolViewLauncher.ShowMainBackupView(false));
        }

        public ICommand GoBackCommand { get; private set; }

        protected override BackupError TryConnectStorage(
            StorageType type,
            string path,
            StorageAccessSettings accessSettings,
            StorageManager storageManager,
            out StorageInfo storage)
        {
            // Root folders are compared by ordinal, so a difference in letter case counts as a
            // different path. For example, a known root of C:\Backups does not match c:\backups,
            // and the call falls through to the base connection.
            storage = storageManager.GetStoragesList().FirstOrDefault(
                item => item.StorageType == type &&
                        string.Compare(item.RootFolder, path, StringComparison.Ordinal) == 0);

            if (storage != null)
                return BackupError.Ok;

            return base.TryConnectStorage(type, path, accessSettings, storageManager, out storage);
        }
    }
}
