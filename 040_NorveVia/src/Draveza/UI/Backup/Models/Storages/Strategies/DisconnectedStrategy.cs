/*
 * Handles a storage that is known but unreachable. It can retry reading its info, which moves the
 * model to Real on success, and it can request authorization from the manager. Every other
 * operation fails as in the dummy base.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using System;

using NorveVia.Kis.UI.Backup.Models.Storages;
namespace NorveVia.Kis.UI.Backup.Models.Storages.Strategies
{
    public sealed class DisconnectedStrategy : BaseDummyStrategy
    {
        /// <inheritdoc />
        public DisconnectedStrategy(Storage storage, IStorageManager storageManager)
            : base(storage, storageManager)
        { }

        /// <inheritdoc />
        public override BackupError UpdateStorageInfo()
        {
            BackupError error;
            // Without an id nothing can be looked up, so the size is zeroed and StorageNotFound is
            // recorded.
            if (String.IsNullOrEmpty(StorageId))
            {
                // Logged through Tracer directly, so this line carries no storage id prefix.
                Tracer.TraceWarning("The storage information cannot be updated. The situation is wrong.");
                SetNullStorageSize();
                error = BackupError.StorageNotFound;
            }
            else
            {
                // A fresh Eka storage is fetched from the manager on each call. On success,
                // TryUpdateStorageInfo marks the model Real.
                var ekaStorage = StorageManager.GetStorage(StorageId);
                error = TryUpdateStorageInfo(ekaStorage);
            }
            // The outcome of either branch is stored on the model as its current error.
            SetError(error);

            return error;
        }

        /// <inheritdoc />
        public override BackupError Authorize()
        {
            TraceInformation("Trying to authorize the storage");
            var resultCode = StorageManager.AuthorizeStorage(StorageId);
            TraceInformation("The authorization of the storage is completed", resultCode);

            return resultCode.ToBackupError();
        }

        /// <inheritdoc />
        protected override State StorageState => State.Disconnected;
    }
}
