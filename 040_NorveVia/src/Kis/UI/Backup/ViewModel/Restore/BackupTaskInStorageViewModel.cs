/*
 * View model for one backup task found in a storage. It exposes the task's name and id, plus a
 * command that opens the file-restore view for that task and storage. It also shows the latest
 * backup size, which is fetched on a background task started in the constructor. FilesSize stays
 * zero until the storage reports success; it is then set on the UI thread with change
 * notification.
 */
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore;

public sealed class BackupTaskInStorageViewModel : BaseViewModel
{
    private ulong _filesSize;
    private readonly BackupInfo _backupInfo;

    internal string Id => _backupInfo.Id;

    public BackupTaskInStorageViewModel(BackupInfo backupInfo, Storage storage, IBackupViewNavigator backupNavigator)
    {
        _backupInfo = backupInfo.EnsureArgumentIsNotNull();
        Guard.ArgumentIsNotNull(storage, nameof(storage));
        Guard.ArgumentIsNotNull(backupNavigator, nameof(backupNavigator));

        // A new restore request is built each time the command runs, from the backup info and
        // storage captured here.
        RestoreDataCommand = new BackupCommand(BackupAction.RestoreDataStorage, new DelegateCommand(() => backupNavigator.ShowRestoreFiles(new RestoreTaskInfo
                                                                                                                                           {
                                                                                                                                               Name = backupInfo.Name,
                                                                                                                                               Id = backupInfo.Id,
                                                                                                                                               Storage = storage
                                                                                                                                           })));

        // The size query runs off the UI thread. On any result other than Ok, the size stays zero
        // and nothing is raised.
        System.Threading.Tasks.Task.Factory.StartNew(() =>
        {
            BackupError error = storage.GetLatestBackupSize(_backupInfo.Id, out ulong filesSize);
            if (error == BackupError.Ok)
            {
                InUiAsync(() => FilesSize = filesSize);
            }
        });
    }

    public BackupCommand RestoreDataCommand { get; }

    public string Name => _backupInfo.Name;

    public ulong FilesSize
    {
        get => _filesSize;
        set => SetProperty(ref _filesSize, value);
    }
}
