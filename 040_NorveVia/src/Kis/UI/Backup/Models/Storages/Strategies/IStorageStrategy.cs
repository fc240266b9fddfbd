/*
 * Declares the operations one kind of backup storage implements: access and authorization, reading
 * and applying storage info, and listing backups and snapshots. It also covers restoring files,
 * size and history queries, and cleanup. Most methods report failure as a BackupError and return
 * data through out parameters. StartAccess instead returns an OpenStorageStatus.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Platform.NativeInterop.Eka.Backup;

namespace NorveVia.Kis.UI.Backup.Models.Storages.Strategies
{
    public interface IStorageStrategy
    {
        IStorage GetEkaStorage();
        BackupError UpdateStorageInfo();
        BackupError ApplyStorageInfo();
        void RemoveBackupDataFromStorage(string backupId);
        OpenStorageStatus StartAccess(bool shouldAskPassword);
        BackupError GetSnapshotView(string backupId, DateTime snapshotDateTime, out ISnapshotView snapshot);
        BackupError GetSnapshots(string backupId, out IReadOnlyCollection<DateTime> snapshots);
        bool CopyRestoreUtility();
        /// <summary>
        /// Takes a cutoff time, the number of versions to keep, whether to remove deleted files,
        /// and a preview flag. The cleaned size comes back through cleanedSize.
        /// </summary>
        BackupError Cleanup(DateTime cleanupTime, uint leftVersions, bool removeDeleted, bool preview, out ulong cleanedSize);
        BackupError ActivateOnlineStorage(out StorageInfo info);
        BackupError Authorize();
        IReadOnlyCollection<BackupInfo> GetEkaBackupTasks();
        void RenameBackup(string backupId, string backupName);
        bool HasDataForRestore(string backupId);
        BackupError RestoreFile(string backupId, string filename, string path, DateTime snapshot);
        BackupError GetLatestBackupSize(string backupId, out ulong size);
        BackupError GetFileHistory(string backupId, string filename, out IReadOnlyCollection<FileHistoryEntry> fileHistory);
    }
}
