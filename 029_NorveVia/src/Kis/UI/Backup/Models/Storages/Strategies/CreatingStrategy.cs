/*
 * Handles a storage that is still being created. Activating an online storage builds a name from
 * the manager's default online storage type, passes it with this storage's id to the storage
 * manager, and returns the manager's result as a BackupError. Updating storage info refreshes the
 * filesystem storage size first and then runs the base update.
 */
using NorveVia.Kis.UI.Backup.Common;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;

namespace NorveVia.Kis.UI.Backup.Models.Storages.Strategies;

/// <summary>
/// The strategy for the storage, which is being created.
/// </summary>
public sealed class CreatingStrategy : BaseDummyStrategy
{
    public CreatingStrategy(Storage storage, IStorageManager storageManager)
        : base(storage, storageManager)
    {
    }

    /// <inheritdoc />
    public override BackupError ActivateOnlineStorage(out StorageInfo info)
    {
        TraceInformation("Trying to activate online storage");
        // The name depends only on the default online storage type; the other two arguments are
        // fixed as an empty string and null.
        var storageName = StorageNameGenerator.GenerateStorageName(StorageManager.GetDefaultOnlineStorageType(), string.Empty, null);
        // The storage manager fills info, and its native result code is mapped to a BackupError.
        var backupError = StorageManager.ActivateOnlineStorage(StorageId, storageName, out info).ToBackupError();
        TraceInformation("The activation of the online storage is completed", backupError);

        return backupError;
    }

    /// <inheritdoc />
    public override BackupError UpdateStorageInfo()
    {
        UpdateFilesystemStorageSize();
        return base.UpdateStorageInfo();
    }

    protected override State StorageState => State.Creating;
}
