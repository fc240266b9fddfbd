/*
 * Handles a storage that is still being created. Beyond the failures it inherits, it can activate
 * an online storage under a generated name and refresh its size from the filesystem.
 */
using NorveVia.Kis.UI.Backup.Common;
using NorveVia.Platform.NativeInterop.Eka.Backup;

using NorveVia.Kis.UI.Backup.Models.Storages;
namespace NorveVia.Kis.UI.Backup.Models.Storages.Strategies
{
    public sealed class CreatingStrategy : BaseDummyStrategy
    {
        /// <inheritdoc />
        public CreatingStrategy(Storage storage, IStorageManager storageManager)
            : base(storage, storageManager)
        { }

        /// <inheritdoc />
        public override BackupError ActivateOnlineStorage(out StorageInfo info)
        {
            TraceInformation("Trying to activate online storage");

            // The name comes from the manager's default online storage type, and activation uses
            // this storage's id.
            var name = StorageNameGenerator.GenerateStorageName(StorageManager.GetDefaultOnlineStorageType());
            var error = StorageManager.ActivateOnlineStorage(StorageId, name, out info).ToBackupError();
            TraceInformation("The activation of the online storage is completed", error);

            return error;
        }

        /// <inheritdoc />
        public override BackupError UpdateStorageInfo()
        {
            // The size is refreshed before the base call, which always returns StorageNotFound, so
            // the caller sees that error even though the size changed.
            UpdateFilesystemStorageSize();

            return base.UpdateStorageInfo();
        }

        /// <inheritdoc />
        protected override State StorageState => State.Creating;
    }
}
