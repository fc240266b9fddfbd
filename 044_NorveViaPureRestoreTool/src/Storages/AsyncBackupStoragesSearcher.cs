using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Guards;
using JetBrains.Annotations;

namespace NorveVia.Pure.RestoreTool.Storages
{
    /// <summary>
    /// Осуществляет поиск хранилищ для бэкапа
    /// </summary>
    public sealed class AsyncBackupStoragesSearcher
    {
        public AsyncBackupStoragesSearcher(
            [NotNull] TaskFactory taskFactory,
            [NotNull] BackupStoragesSearcher backupStoragesSearcher)
        {
            Guard.ArgumentIsNotNull(taskFactory);
            Guard.ArgumentIsNotNull(backupStoragesSearcher);

            _taskFactory = taskFactory;
            _backupStoragesSearcher = backupStoragesSearcher;
        }

        /// <summary>
        /// Осуществляет поиск хранилищ на локальных дисках.
        /// </summary>
        /// <returns>
        /// Первое найденное хранилище или null в случае неудачи
        /// </returns>
        [ItemCanBeNull]
        public Task<StorageInfo?> TryFindStorageAsync()
        {
            // Runs the drive search on the given task factory so the caller's thread is not
            // blocked.
            return _taskFactory.StartNew(() => _backupStoragesSearcher.TryFindStorage());
        }

        private readonly TaskFactory _taskFactory;
        private readonly BackupStoragesSearcher _backupStoragesSearcher;
    }
}
