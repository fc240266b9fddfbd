/*
 * Storage view model for local storages that adds nothing of its own and passes every dependency
 * and the rename and delete callbacks straight to the base class.
 */
using System;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages;

public sealed class LocalBackupStorageViewModel : BaseBackupStorageViewModel
{
    internal LocalBackupStorageViewModel(Storage storage,
        IBackupViewNavigator backupNavigator,
        BackupTaskProvider backupTaskProvider,
        BackupStorageInfoMonitor backupStorageInfoMonitor,
        Action<BaseBackupStorageViewModel> renameStorageAction,
        Action<BaseBackupStorageViewModel> deleteStorageAction)
        : base(storage, backupNavigator, backupTaskProvider, backupStorageInfoMonitor, renameStorageAction, deleteStorageAction)
    {
    }
}
