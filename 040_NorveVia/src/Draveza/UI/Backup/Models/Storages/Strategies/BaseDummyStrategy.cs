/*
 * Provides the shared behaviour for storage strategies that have no working Eka storage behind
 * them. Each operation writes a trace line tagged with the storage id and returns a failure result
 * without touching any storage. Out parameters are filled with null, zero or empty collections, so
 * callers can read counts without extra checks. The creating, deleted and disconnected strategies
 * derive from it and override only the operations that can do something in their state.
 */
using NorveVia.Kis.UI.Backup.Model.Backups;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.Backup.Models.Storages.Strategies
{
    public abstract class BaseDummyStrategy : BaseStrategy
    {
        /// <summary>
        /// Created once per strategy object and returned by every GetEkaStorage call, so repeated
        /// calls yield the same object rather than the Storage model's own EkaStorage.
        /// </summary>
        private readonly IStorage _dummyEkaStorage = new DummyEkaStorage();

        /// <inheritdoc />
        public BaseDummyStrategy(Storage storage, IStorageManager storageManager)
            : base(storage, storageManager)
        { }

        /// <inheritdoc />
        public override IStorage GetEkaStorage() => _dummyEkaStorage;

        /// <inheritdoc />
        public override BackupError UpdateStorageInfo()
        {
            TraceInformation("Cannot update storage info for a dummy-storage");
            // StorageNotFound is the failure code most operations here return. CreatingStrategy
            // still returns this after refreshing the size, because it falls through to this
            // method.
            return BackupError.StorageNotFound;
        }

        /// <inheritdoc />
        public override BackupError ApplyStorageInfo()
        {
            TraceInformation("Nothing to applying in dummy-storage");
            // Nothing is written anywhere, so the Storage model's info stays as it was.
            return BackupError.StorageNotFound;
        }

        /// <inheritdoc />
        public override void RemoveBackupDataFromStorage(String backupId)
        {
            TraceInformation("Cannot remove data from dummy-storage");
        }

        /// <inheritdoc />
        public override OpenStorageStatus StartAccess(Boolean shouldAskPassword)
        {
            TraceInformation("Cannot StartAccess to dummy-storage");
            // The status is built from eFail, the same ResultCode type that RealStrategy compares
            // against sOk to decide whether a storage opened.
            return new OpenStorageStatus(ResultCode.eFail);
        }

        /// <inheritdoc />
        public override BackupError GetSnapshotView(String backupId, DateTime snapshotDateTime, out ISnapshotView snapshot)
        {
            TraceInformation("Cannot get snapshots from dummy-storage");
            // No view object exists, so the out value is null and callers must test the returned
            // error before using it.
            snapshot = null;
            return BackupError.StorageNotFound;
        }

        /// <inheritdoc />
        public override BackupError GetSnapshots(String backupId, out IReadOnlyCollection<DateTime> snapshots)
        {
            TraceInformation("Cannot get snapshots from dummy-storage");
            // An empty array rather than null, so a caller checking snapshots.Count gets 0 instead
            // of an exception.
            snapshots = Array.Empty<DateTime>();
            return BackupError.StorageNotFound;
        }

        /// <inheritdoc />
        public override Boolean CopyRestoreUtility()
        {
            TraceInformation("Cannot copy Restore Utility in dummy-storage");
            return false;
        }

        /// <inheritdoc />
        public override BackupError Cleanup(DateTime cleanupTime, UInt32 leftVersions, Boolean removeDeleted, Boolean preview, out UInt64 cleanedSize)
        {
            TraceInformation("Cannot cleanup dummy-storage");
            // Zero freed bytes are reported whether or not preview was requested.
            cleanedSize = 0;
            return BackupError.StorageNotFound;
        }

        /// <inheritdoc />
        public override BackupError ActivateOnlineStorage(out StorageInfo info)
        {
            TraceInformation("Cannot activate dummy-storage");
            info = null;
            // Returns Unknown instead of StorageNotFound. CreatingStrategy overrides this with a
            // real activation through the storage manager.
            return BackupError.Unknown;
        }

        /// <inheritdoc />
        public override BackupError Authorize()
        {
            TraceInformation("Can not authorize dummy-storage");
            // DisconnectedStrategy overrides this to authorize through the storage manager.
            return BackupError.StorageNotFound;
        }

        /// <inheritdoc />
        public override IReadOnlyCollection<BackupInfo> GetEkaBackupTasks()
        {
            TraceInformation("Cannot get backup tasks from dummy-storage");
            // An empty list means any lookup of a backup id in this storage finds nothing.
            return Array.Empty<BackupInfo>();
        }

        /// <inheritdoc />
        public override void RenameBackup(String backupId, String backupName)
        {
            TraceInformation("Cannot rename dummy-storage");
        }

        /// <inheritdoc />
        public override Boolean HasDataForRestore(String backupId)
        {
            TraceInformation("Storage has not data for restore");

            // Always false, because no backup list or snapshots can be read here.
            return false;
        }

        /// <inheritdoc />
        public override BackupError RestoreFile(String backupId, String filename, String path, DateTime snapshot)
        {
            TraceInformation("Cannot restore files from dummy-storage");

            return BackupError.StorageNotFound;
        }

        /// <inheritdoc />
        public override BackupError GetLatestBackupSize(String backupId, out UInt64 size)
        {
            TraceInformation("Cannot get backup size from dummy-storage");

            // A size of 0 is reported together with the failure code.
            size = 0;

            return BackupError.StorageNotFound;
        }

        /// <inheritdoc />
        public override BackupError GetFileHistory(String backupId, String filename, out IReadOnlyCollection<FileHistoryEntry> fileHistory)
        {
            TraceInformation("Cannot get file history from dummy-storage");
            // A new empty list is returned, so the caller gets a collection it can count even
            // though the storage was not read.
            fileHistory = new List<FileHistoryEntry>();

            return BackupError.StorageNotFound;
        }
    }
}
