/*
 * Handles a disconnected storage. Updating its info looks the storage up by id and hands it to
 * TryUpdateStorageInfo. Without an id, it clears the size and reports StorageNotFound instead.
 * Both paths record the result with SetError before returning it. Authorizing forwards the id to
 * the storage manager and maps the result code to a BackupError.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;

namespace NorveVia.Kis.UI.Backup.Models.Storages.Strategies;

/// <summary>
/// The strategy for the storage, which is disconnect.
/// </summary>
public sealed class DisconnectedStrategy : BaseDummyStrategy
{
    public DisconnectedStrategy(Storage storage, IStorageManager storageManager)
        : base(storage, storageManager)
    {
    }

    /// <inheritdoc />
    public override BackupError UpdateStorageInfo()
    {
        BackupError backupError;
        // A null or empty id rules out the lookup, so the size is cleared and StorageNotFound is
        // returned instead.
        if (string.IsNullOrEmpty(StorageId))
        {
            Tracer.TraceWarning("The storage information cannot be updated. The situation is wrong.");
            SetNullStorageSize();
            backupError = BackupError.StorageNotFound;
        }
        else
        {
            var storage = StorageManager.GetStorage(StorageId);
            backupError = TryUpdateStorageInfo(storage);
        }

        // The result is recorded on both paths, so any earlier error is overwritten, success
        // included.
        SetError(backupError);
        return backupError;
    }

    /// <inheritdoc />
    public override BackupError Authorize()
    {
        TraceInformation("Trying to authorize the storage");
        // Unlike UpdateStorageInfo, this passes StorageId to the manager without checking it for
        // null or empty.
        var resultCode = StorageManager.AuthorizeStorage(StorageId);
        TraceInformation("The authorization of the storage is completed", resultCode);

        return resultCode.ToBackupError();
    }

    protected override State StorageState => State.Disconnected;
}
