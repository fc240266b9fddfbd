/*
 * Handles a connected storage and forwards operations to its Eka storage. Snapshots, cleanup, file
 * restore, latest size and file history first call StorageOpener.Open without a password prompt.
 * They dispose the returned status on leaving and return its BackupError when opening fails.
 * Backup lists are filtered by owner against the current user. Restore availability is checked
 * first from backup sizes and then from snapshots. Activation and authorization are refused with
 * Unknown.
 */
using NorveVia.Kis.UI.Backup.Common;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using System;
using System.Collections.Generic;
using System.Linq;

using NorveVia.Kis.UI.Backup.Models.Storages;
namespace NorveVia.Kis.UI.Backup.Models.Storages.Strategies
{
    public sealed class RealStrategy : BaseStrategy
    {
        private readonly StorageOpener _storageOpener;
        private readonly IIdentityProvider _identityProvider;
        private readonly IStorage _realEkaStorage;

        /// <inheritdoc />
        public RealStrategy(Storage storage, IStorageManager storageManager, IIdentityProvider identityProvider)
            : base(storage, storageManager)
        {
            _identityProvider = Guard.EnsureArgumentIsNotNull(identityProvider, nameof(identityProvider));
            // Looked up once here and returned by GetEkaStorage. Most methods instead use
            // EkaStorage, which is read from the Storage model on each access.
            _realEkaStorage = StorageManager.GetStorage(StorageId);
            // The one opener is shared by every method below that needs the storage open.
            _storageOpener = new StorageOpener(Storage);
        }

        /// <inheritdoc />
        public override IStorage GetEkaStorage() => _realEkaStorage;

        /// <inheritdoc />
        public override BackupError UpdateStorageInfo()
        {
            // On failure TryUpdateStorageInfo switches the model to Disconnected, and the error is
            // recorded either way.
            var error = TryUpdateStorageInfo(EkaStorage);
            SetError(error);

            return error;
        }

        /// <inheritdoc />
        public override BackupError ApplyStorageInfo()
        {
            // Pushes the model's current info to the Eka storage. The model itself is not re-read
            // afterwards.
            var ekaResult = EkaStorage.SetStorageInfo(Storage.Info);
            TraceInformation($"Apply storage info was done", ekaResult);

            return ekaResult.ToBackupError();
        }

        /// <inheritdoc />
        public override void RemoveBackupDataFromStorage(String backupId)
        {
            // A null or empty id is rejected before the Eka call, and the removal result is only
            // logged, not returned.
            Guard.ArgumentIsNotNullOrEmpty(backupId, $"{nameof(backupId)} must not be null or empty");
            var resultCode = EkaStorage.RemoveBackup(backupId);
            TraceInformation($"Backup data is removed", resultCode);
        }

        /// <inheritdoc />
        public override OpenStorageStatus StartAccess(Boolean shouldAskPassword)
        {
            // The status goes back to the caller undisposed, unlike the methods below that wrap
            // Open in using.
            return _storageOpener.Open(shouldAskPassword);
        }

        /// <inheritdoc />
        public override BackupError GetSnapshotView(String backupId, DateTime snapshotDateTime, out ISnapshotView snapshot)
        {
            Guard.ArgumentIsNotNullOrEmpty(backupId, $"{nameof(backupId)} must not be null or empty");
            // Opened without a password prompt. The using declaration disposes the status on both
            // return paths.
            using var status = _storageOpener.Open(false);
            if (status.ResultCode == ResultCode.sOk)
            {
                var result1 = EkaStorage.GetSnapshotView(backupId, snapshotDateTime, out snapshot);
                var result2 = result1.ToBackupError();
                TraceInformation($"Snapshot have been received from backup: {backupId}", result2);
                return result2;
            }

            // When opening fails, no view is produced, and the opener's error is returned instead
            // of an Eka result.
            snapshot = null;
            return status.BackupError;
        }

        /// <inheritdoc />
        public override BackupError GetSnapshots(String backupId, out IReadOnlyCollection<DateTime> snapshots)
        {
            Guard.ArgumentIsNotNullOrEmpty(backupId, $"{nameof(backupId)} must not be null or empty");
            using var status = _storageOpener.Open(false);
            if (status.ResultCode == ResultCode.sOk)
            {
                var result1 = EkaStorage.GetSnapshots(backupId, out var result2);
                var result3 = result1.ToBackupError();
                // The Eka result is copied into a list before it is handed out as a read-only
                // collection.
                snapshots = result2.ToList();
                TraceInformation($"{snapshots?.Count ?? 0} snapshots have been received from backup: {backupId}", result3);
                return result3;
            }

            TraceInformation("It is impossible to get snapshots from the storage");
            // Same empty result as the dummy strategies, so callers can read Count without a null
            // check.
            snapshots = Array.Empty<DateTime>();
            return status.BackupError;
        }

        /// <inheritdoc />
        public override Boolean CopyRestoreUtility()
        {
            // Only a boolean is returned, with no error code.
            var result = StorageManager.CopyRecoveryTool(StorageId);
            TraceInformation("Coping Restore Utility - " + (result ? "done" : "failed"));
            return result;
        }

        /// <inheritdoc />
        public override BackupError Cleanup(DateTime cleanupTime, UInt32 leftVersions, Boolean removeDeleted, Boolean preview, out UInt64 cleanedSize)
        {
            using var status = _storageOpener.Open(false);
            if (status.ResultCode == ResultCode.sOk)
            {
                // preview is passed through unchanged, and cleanedSize is filled by the Eka call
                // in both modes.
                var result = EkaStorage.Cleanup(preview, String.Empty, cleanupTime, leftVersions, removeDeleted, out cleanedSize);
                TraceInformation($"Cleaned size {cleanedSize}", result);

                return result.ToBackupError();
            }

            TraceInformation("The storage has not been cleaned");
            cleanedSize = 0;
            return status.BackupError;
        }

        /// <inheritdoc />
        public override BackupError ActivateOnlineStorage(out StorageInfo info)
        {
            // Refused here because activation is implemented by CreatingStrategy.
            TraceInformation("Only creating storage can be activated");
            info = null;
            return BackupError.Unknown;
        }

        /// <inheritdoc />
        public override BackupError Authorize()
        {
            // Refused here because authorization is implemented by DisconnectedStrategy.
            TraceInformation("Only disconnected storage can be authorize");
            return BackupError.Unknown;
        }

        /// <inheritdoc />
        public override IReadOnlyCollection<BackupInfo> GetEkaBackupTasks()
        {
            // Any failure yields an empty list, so callers cannot tell an error from a storage
            // with no backups.
            var result = EkaStorage.GetBackups(out var backupInfos).ToBackupError();
            if (result != BackupError.Ok)
            {
                TraceInformation("Getting the backup tasks ended in failure", result);
                return Array.Empty<BackupInfo>();
            }

            // A backup is kept if it has no owner, if its owner SID equals the current user's SID
            // ignoring case, or if the current user is a local administrator. A non-administrator
            // therefore does not see other users' backups.
            var availableBackupInfos = backupInfos
                .Where(backupInfo =>
                    String.IsNullOrEmpty(backupInfo.OwnerSid)
                    || backupInfo.OwnerSid.Equals(_identityProvider.CurrentUserSid, StringComparison.OrdinalIgnoreCase)
                    || _identityProvider.IsCurrentUserLocalAdministrator)
                .ToList();

            TraceInformation($"{availableBackupInfos.Count} backup tasks received");
            return availableBackupInfos;
        }

        /// <inheritdoc />
        public override void RenameBackup(String backupId, String backupName)
        {
            Guard.ArgumentIsNotNullOrEmpty(backupId, $"{nameof(backupId)} must not be null or empty");
            Guard.ArgumentIsNotNullOrEmpty(backupName, $"{nameof(backupName)} must not be null or empty");
            var result = EkaStorage.RenameBackup(backupId, backupName);
            TraceInformation("Rename task finished", result);
            // After a successful rename, the storage info is read again so the model's info
            // reflects the change, and its current error is kept.
            if (result == ResultCode.sOk)
            {
                var r = EkaStorage.GetStorageInfo(out var info);
                if (r == ResultCode.sOk)
                {
                    Storage.SetInfo(info, Storage.Error);
                }
                else
                {
                    TraceInformation("Cannot update storage info for recently renamed storage "+ backupId + " : " + backupName);
                }
            }
        }

        /// <inheritdoc />
        public override Boolean HasDataForRestore(String backupId)
        {
            // A null or empty id returns false before any storage call.
            if (String.IsNullOrEmpty(backupId))
                return false;

            var ekaBackups = GetEkaBackupTasks();
            // The first check passes when the filtered list has a backup with this id, ignoring
            // case, and a size above 0.
            var hasDataForRestore = ekaBackups.Any(t => t.Id.Equals(backupId, StringComparison.OrdinalIgnoreCase) && t.Size > 0);
            if (hasDataForRestore)
            {
                TraceInformation("We found data for recovery");
                return true;
            }

            // The fallback opens the storage to count snapshots. A backup listed with size 0 but
            // with two snapshots therefore still returns true. So does one hidden by the owner
            // filter, as long as its snapshots can be read.
            var getResult = GetSnapshots(backupId, out var snapshots);
            var hasDataForRestore2 = getResult == BackupError.Ok && snapshots.Count > 0;
            TraceInformation(hasDataForRestore2 ? "We found data for recovery #2" : "No recovery data was found");
            return hasDataForRestore2;
        }

        /// <inheritdoc />
        public override BackupError RestoreFile(String backupId, String filename, String path, DateTime snapshot)
        {
            using var status = _storageOpener.Open(false);
            if (status.ResultCode == ResultCode.sOk)
            {
                var result = EkaStorage.RestoreFile(backupId, filename, path, snapshot).ToBackupError();
                TraceInformation("Restore file finished", result);
                return result;
            }

            // The Eka restore is skipped, and the opener's error is returned.
            TraceInformation("Storage opened incorrectly", status.BackupError);
            return status.BackupError;
        }

        /// <inheritdoc />
        public override BackupError GetLatestBackupSize(String backupId, out UInt64 size)
        {
            using var status = _storageOpener.Open(false);
            if (status.ResultCode == ResultCode.sOk)
            {
                // The Eka call returns the size directly, so no separate Eka error is available
                // here.
                size = EkaStorage.GetLatestBackupSize(backupId);
            }
            else
            {
                size = 0;
                TraceInformation("Storage opened incorrectly", status.BackupError);
            }
            // Logged on both paths. The returned error is always the opener's status, which is the
            // only error source in this method.
            TraceInformation($"Latest backup size is {size}", status.BackupError);

            return status.BackupError;
        }

        /// <inheritdoc />
        public override BackupError GetFileHistory(String backupId, String filename, out IReadOnlyCollection<FileHistoryEntry> fileHistory)
        {
            using var status = _storageOpener.Open(false);
            if (status.ResultCode == ResultCode.sOk)
            {
                // The history is copied into a list, so its Count can be logged below.
                fileHistory = EkaStorage.GetFileHistory(backupId, filename).ToList();
            }
            else
            {
                // A new empty list is returned when opening fails, so the count logged below is 0.
                fileHistory = new List<FileHistoryEntry>();
                TraceInformation("Storage opened incorrectly", status.BackupError);
            }
            TraceInformation($"Received {fileHistory.Count} entries from the history", status.BackupError);
            return status.BackupError;
        }

        /// <inheritdoc />
        protected override State StorageState => State.Real;
    }
}
