using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Framework.Guards;
using JetBrains.Annotations;

namespace NorveVia.Pure.RestoreTool.Storages
{
    /// <summary>
    /// Осуществляет поиск хранилищ для бэкапа
    /// </summary>
    public sealed class BackupStoragesSearcher
    {
        public BackupStoragesSearcher(
            [NotNull] StorageManager storageManager,
            [NotNull] AvailableLocalDrivesProvider drivesProvider)
        {
            Guard.ArgumentIsNotNull(storageManager);
            Guard.ArgumentIsNotNull(drivesProvider);

            _storageManager = storageManager;
            _drivesProvider = drivesProvider;
        }

        /// <summary>
        /// Осуществляет поиск хранилищ на локальных дисках.
        /// </summary>
        /// <returns>
        /// Первое найденное хранилище или null в случае неудачи
        /// </returns>
        [CanBeNull]
        public StorageInfo? TryFindStorage()
        {
            // Пытаемся найти CreDoc в корнях дисков
            var infos = _drivesProvider.GetDrives();

            // Drives are searched lazily in order and searching stops at the first storage found.
            // The result is null when no drive has one.
            var bestResult = infos.SelectMany(o => _storageManager.FindStoragesAtVolume(o.RootDirectory.FullName, false)).FirstOrDefault();

            return bestResult;
        }

        private readonly StorageManager _storageManager;
        private readonly AvailableLocalDrivesProvider _drivesProvider;
    }
}
