/*
 * Keeps an in-memory list of storage models in step with a repository and with per-storage add,
 * delete and update events, and raises StoragesListChanged after each change. Full refreshes go
 * through an ExecutionThrottle that runs UpdateStorages, which compares the repository list with
 * the cached one and applies the additions and removals. Single events change the list directly.
 * Every access to _storages takes _lockStoragesObj, and readers get copies. AddStorage and
 * RemoveStorage attach and detach the DataChanged handler, so a storage forwards its changes to
 * the StorageDataChanged hook only while it is in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using Task = System.Threading.Tasks.Task;

namespace NorveVia.Kis.UI.Backup.Services.Storages.Providers
{
    public abstract class BackupStorageProviderBase
    {
        /// <summary>
        /// The repository and the factory are obtained by calling these delegates at each use, not
        /// once at construction.
        /// </summary>
        private readonly Func<StorageRepository> _storageRepository;
        private readonly Func<StorageFactory> _storageFactory;
        private readonly ExecutionThrottle _storageUpdateThrottler;

        /// <summary>
        /// Starts with an empty delegate, so NotifyStoragesListChanged can raise the event without
        /// a null check.
        /// </summary>
        public event EventHandler StoragesListChanged = EmptyDelegate.For<EventHandler>();

        /// <summary>
        /// The lock is reentrant, which UpdateStorages relies on when it calls GetStorages while
        /// already holding it.
        /// </summary>
        private readonly object _lockStoragesObj = new object();
        private readonly List<Models.Storages.Storage> _storages = new List<Models.Storages.Storage>();

        protected BackupStorageProviderBase(Func<StorageRepository> storageRepository, Func<StorageFactory> storageFactory)
        {
            _storageRepository = Guard.EnsureArgumentIsNotNull(storageRepository);
            _storageFactory = Guard.EnsureArgumentIsNotNull(storageFactory);
            Tracer = ComponentTracer.Get("Backup", this);
            _storageUpdateThrottler = new ExecutionThrottle(UpdateStorages);
        }

        public bool IsDataLoaded { get; private set; }

        /// <summary>
        /// Returns a copy made under the lock, so callers can enumerate it while event handlers
        /// change _storages.
        /// </summary>
        public IReadOnlyCollection<Models.Storages.Storage> GetStorages()
        {
            lock (_lockStoragesObj)
            {
                return _storages.ToList();
            }
        }

        /// <summary>
        /// Returns the first storage in list order for which IsOnlineStorage is true, or null if
        /// there is none.
        /// </summary>
        public Models.Storages.Storage GetOnlineStorage()
        {
            return GetStorages().FirstOrDefault(storage => storage.IsOnlineStorage());
        }

        /// <summary>
        /// UpdateStorages calls this outside the lock, so the repository read does not block the
        /// event handlers.
        /// </summary>
        protected virtual List<Models.Storages.Storage> GetInternalStorages()
        {
            return _storageRepository().GetStoragesList().ToList();
        }

        protected void NotifyStoragesListChanged()
        {
            Tracer.TraceInformation("Notify storages changed");
            StoragesListChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Does nothing by default; OnDataChanged calls it with the storage that raised
        /// DataChanged.
        /// </summary>
        protected virtual void StorageDataChanged(Models.Storages.Storage storage)
        {}

        protected StorageFactory StorageFactory => _storageFactory();

        protected void UpdateStoragesAsync()
        {
            _storageUpdateThrottler.RequestExecution();
        }

        /// <summary>
        /// Storages are matched by StorageId, ignoring case. A repeated add for a known id adds
        /// nothing but still raises the notification.
        /// </summary>
        protected void OnStorageAdded(StorageInfo storageInfo)
        {
            Guard.ArgumentIsNotNull(storageInfo, nameof(storageInfo));
            Guard.ArgumentIsNotNullOrEmpty(storageInfo.Guid, $"{nameof(storageInfo)}.{nameof(storageInfo.Guid)} must not be null or empty", $"{nameof(storageInfo)}.{nameof(storageInfo.Guid)}");

            Tracer.TraceInformation($"We received an event about adding storage '{storageInfo.Name}' (guid:{storageInfo.Guid})");
            lock (_lockStoragesObj)
            {
                var storage = _storages.FirstOrDefault(s => s.StorageId.Equals(storageInfo.Guid, StringComparison.OrdinalIgnoreCase));
                if (storage == default(Models.Storages.Storage))
                {
                    AddStorage(StorageFactory.Create(storageInfo));
                }
            }

            NotifyStoragesListChanged();
        }

        /// <summary>
        /// An id that is not in the list changes nothing, but the notification is still raised.
        /// </summary>
        protected void OnStorageDeleted(string guid)
        {
            Guard.ArgumentIsNotNullOrEmpty(guid, $"{nameof(guid)} must not be null or empty", nameof(guid));

            Tracer.TraceInformation($"We received an event about deleting storage '{guid}')");
            lock (_lockStoragesObj)
            {
                var storage = _storages.FirstOrDefault(s => s.StorageId.Equals(guid, StringComparison.OrdinalIgnoreCase));
                if (storage != default(Models.Storages.Storage))
                {
                    RemoveStorage(storage);
                }
            }

            NotifyStoragesListChanged();
        }

        /// <summary>
        /// An update for an unknown id adds the storage instead.
        /// </summary>
        protected void OnStorageUpdated(StorageInfo storageInfo)
        {
            Guard.ArgumentIsNotNull(storageInfo, nameof(storageInfo));

            Tracer.TraceInformation($"We received an event about updating storage '{storageInfo.Name}' (guid:{storageInfo.Guid})");
            lock (_lockStoragesObj)
            {
                var storage = _storages.FirstOrDefault(storage => storage.StorageId.Equals(storageInfo.Guid, StringComparison.OrdinalIgnoreCase));
                if (storage == default(Models.Storages.Storage))
                {
                    AddStorage(StorageFactory.Create(storageInfo));
                }
                else
                {
                    // For InvalidLogin the storage keeps its current Error; otherwise LastError is
                    // cast to ResultCode and converted with ToBackupError.
                    var backupError = storageInfo.OnlineStorageStatus == OnlineStorageStatus.InvalidLogin ? storage.Error : ((ResultCode)storageInfo.LastError).ToBackupError();
                    storage.SetInfo(storageInfo, backupError);
                }
            }

            NotifyStoragesListChanged();
        }


        /// <summary>
        /// Unlike the per-storage events, this one triggers a full refresh from the repository.
        /// </summary>
        protected void OnStorageListChanged()
        {
            Tracer.TraceInformation($"OnStorageListChangedEvent was raised from BL");
            UpdateStoragesAsync();
        }

        /// <summary>
        /// Equality for the comparison is StorageComparer.ByLocationAndState. For example, if the
        /// cache holds A and B and the repository returns B2 and C, where B2 equals B under that
        /// comparer, then C is added, A is removed and B stays.
        /// </summary>
        private void UpdateStorages()
        {
            Tracer.TraceInformation("Trying to update storages");
            var internalStorages = GetInternalStorages();

            lock (_lockStoragesObj)
            {
                var currentStorages = GetStorages();
                var newAddedStorages = internalStorages.Except(currentStorages, StorageComparer.ByLocationAndState).ToArray();
                var removeStorages = currentStorages.Except(internalStorages, StorageComparer.ByLocationAndState).ToArray();

                if ((newAddedStorages.Length > 0) || (removeStorages.Length > 0))
                {
                    var traceData = new StringBuilder();
                    // Each storage is written as Type#Location#, followed by the first four
                    // characters of StorageId; this text is built only when something changed.
                    traceData.AppendLine($"Total storages before changing: {currentStorages.Count}. There are: {currentStorages.Select(storage=>$"{storage.Type}#{storage.Location}#{storage.StorageId.Substring(0,4)}").Dump()}");

                    traceData.AppendLine($"Added {newAddedStorages.Length} storages, removed {removeStorages.Length} storages. " +
                                 $"New storages: {newAddedStorages.Select(storage => $"{storage.Type}#{storage.Location}#{storage.StorageId.Substring(0, 4)}").Dump()}. " +
                                 $"Remove storages: {removeStorages.Select(storage => $"{storage.Type}#{storage.Location}#{storage.StorageId.Substring(0, 4)}").Dump()}");

                    Tracer.TraceInformation(traceData.ToString());
                }

                // Both steps go through AddStorage and RemoveStorage, so the DataChanged handler
                // is attached and detached as a pair.
                newAddedStorages.ForEach(AddStorage);
                removeStorages.ForEach(RemoveStorage);
            }
            Tracer.TraceInformation("Update storages completed");

            // This is set after every refresh, even one that found no changes, and nothing shown
            // resets it.
            IsDataLoaded = true;
            // The notification runs on a separate task, after the lock has been released.
            Task.Factory.StartNew(NotifyStoragesListChanged);
        }

        /// <summary>
        /// The caller must hold _lockStoragesObj.
        /// </summary>
        private void AddStorage(Models.Storages.Storage storage)
        {
            storage.DataChanged += OnDataChanged;
            _storages.Add(storage);
        }

        private void RemoveStorage(Models.Storages.Storage storage)
        {
            storage.DataChanged -= OnDataChanged;
            _storages.Remove(storage);
        }

        /// <summary>
        /// The sender must be a Storage model; it is forwarded to the StorageDataChanged hook.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            var storage = Guard.EnsureArgumentIsInstanceOfType<Models.Storages.Storage>(sender, "sender");
            StorageDataChanged(storage);
        }

        protected ComponentTracer Tracer { get; }
    }
}
