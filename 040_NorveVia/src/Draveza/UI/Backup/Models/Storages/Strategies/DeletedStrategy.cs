/*
 * Handles a deleted storage: every operation fails as in the dummy base, and construction rebuilds
 * the model's info from its own properties.
 */
using NorveVia.Platform.NativeInterop.Eka.Backup;

using NorveVia.Kis.UI.Backup.Models.Storages;
namespace NorveVia.Kis.UI.Backup.Models.Storages.Strategies
{
    public sealed class DeletedStrategy : BaseDummyStrategy
    {
        /// <inheritdoc />
        public DeletedStrategy(Storage storage, IStorageManager storageManager)
            : base(storage, storageManager)
        {
            // The Guid comes from StorageId. Name, type, location and settings come from the
            // model's properties. Creation time, states and last error come from the old info.
            var info = new StorageInfo()
            {
                Guid = Storage.StorageId,
                Name = Storage.Name,
                StorageType = Storage.Type,
                RootFolder = Storage.Location,
                AccessSettings = Storage.AccessSettings,
                BackupSettings = Storage.BackupSettings,
                CreationTime = Storage.Info.CreationTime,
                StorageState = Storage.Info.StorageState,
                OnlineStorageStatus = Storage.Info.OnlineStorageStatus,
                LastError = Storage.Info.LastError,
            };
            // The current error is passed back in, so only the info is replaced.
            Storage.SetInfo(info, Storage.Error);
        }

        /// <inheritdoc />
        protected override State StorageState => State.Deleted;
    }
}
