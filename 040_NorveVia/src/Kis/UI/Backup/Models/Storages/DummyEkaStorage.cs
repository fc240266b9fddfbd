/*
 * Stands in for a backup storage that can do nothing, next to a small status value used when
 * opening a storage. Every ResultCode-returning member of DummyEkaStorage reports eAccessDenied
 * and changes no state. The bool members report false, and the size query reports 0. Out
 * collections come back empty, out objects come back null, and QueryInterface throws.
 * OpenStorageStatus carries either a result code or a close callback, and disposing it runs that
 * callback if one was given.
 */
using System;
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Backup.Models.Storages
{
    /// <summary>
    /// No fields and no state, so every call gives the same answer and Dispose has nothing to
    /// release.
    /// </summary>
    public sealed class DummyEkaStorage : IStorage
    {
        #region IStorage

        public bool AbortAuthorization()
        {
            return false;
        }

        public ResultCode Cleanup(bool isPreview, string backupId, DateTime cleanupTime, uint leftVersions, bool removeDeleted, out ulong cleanedSize)
        {
            cleanedSize = 0;
            return ResultCode.eAccessDenied;
        }

        public bool Close()
        {
            return false;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The list is empty rather than null, so a caller that enumerates it after the failure
        /// code sees zero backups instead of a NullReferenceException.
        /// </summary>
        public ResultCode GetBackups(out IList<BackupInfo> backups)
        {
            backups = new List<BackupInfo>();
            return ResultCode.eAccessDenied;
        }

        public IList<FileHistoryEntry> GetFileHistory(string backupId, string fileName)
        {
            return new List<FileHistoryEntry>();
        }

        public ulong GetLatestBackupSize(string backupId)
        {
            return 0;
        }

        public ResultCode GetSnapshots(string backupId, out IList<DateTime> snapshots)
        {
            snapshots = new List<DateTime>();
            return ResultCode.eAccessDenied;
        }

        /// <summary>
        /// Unlike the list-returning members, the view comes back null, so callers must test the
        /// result code before touching it.
        /// </summary>
        public ResultCode GetSnapshotView(string backupId, DateTime snapshot, out ISnapshotView snapshotView)
        {
            snapshotView = null;
            return ResultCode.eAccessDenied;
        }

        public ResultCode GetSnapshotView2(string backupId, DateTime snapshotTime, out ISnapshotView2 snapshotView)
        {
            snapshotView = null;
            return ResultCode.eAccessDenied;
        }

        public ResultCode GetStorageInfo(out StorageInfo info)
        {
            info = null;
            return ResultCode.eAccessDenied;
        }

        public ResultCode GetStorageInfoFromDb(out StorageInfo info)
        {
            info = null;
            return ResultCode.eAccessDenied;
        }

        public ResultCode GetStorageSize(out StorageSize storageSize)
        {
            storageSize = null;
            return ResultCode.eAccessDenied;
        }

        public ResultCode Open()
        {
            return ResultCode.eAccessDenied;
        }

        public ResultCode OpenWithPasswordCheck()
        {
            return ResultCode.eAccessDenied;
        }

        /// <summary>
        /// Throws for every T, so no typed interface can be obtained from this storage.
        /// </summary>
        public T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        public ResultCode RemoveBackup(string backupId)
        {
            return ResultCode.eAccessDenied;
        }

        public ResultCode RenameBackup(string backupId, string newName)
        {
            return ResultCode.eAccessDenied;
        }

        public ResultCode RestoreFile(string backupId, string fileName, string path, DateTime snapshot)
        {
            return ResultCode.eAccessDenied;
        }

        public ResultCode SetStorageInfo(StorageInfo info)
        {
            return ResultCode.eAccessDenied;
        }

        public bool StartAuthorization()
        {
            return false;
        }

        #endregion
    }

    /// <summary>
    /// Holds one of two shapes: a close callback (po left at its default) or a result code
    /// (callback left null); default(OpenStorageStatus) has neither.
    /// </summary>
    public readonly struct OpenStorageStatus : IDisposable
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly ResultCode po;

        public OpenStorageStatus(Action requestClose)
        {
            // The callback is checked for null, so a status built this way always has something
            // for Dispose to run.
            _requestClose = Guard.EnsureArgumentIsNotNull(requestClose);
        }

        /// <summary>
        /// The callback stays null here, so disposing a status built from a result code does
        /// nothing.
        /// </summary>
        public OpenStorageStatus(ResultCode resultCode) => po = resultCode;

        private readonly Action _requestClose;

        /// <summary>
        /// The null-conditional call makes Dispose a no-op for code-only and default instances.
        /// </summary>
        public void Dispose() => _requestClose?.Invoke();

        /// <summary>
        /// Derived on every read from ResultCode, so it always agrees with the stored code.
        /// </summary>
        public BackupError BackupError => ResultCode.ToBackupError();
        public ResultCode ResultCode => po;
    }
}
