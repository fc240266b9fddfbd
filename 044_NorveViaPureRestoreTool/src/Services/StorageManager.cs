/*
 * Wraps a native backup storage manager for the restore tool. Each public method checks its
 * arguments with Guard and forwards the call to IStorageManager, or to an IStorage that it looks
 * up by GUID. It then writes the native result code to the Backup trace and converts it to a
 * BackupError with ToBackupError. Local storage paths are normalized before they reach the native
 * layer, and data passwords are encrypted through IPasswordCrypt before a storage is created. The
 * current user's SID and administrator flag are captured at construction and decide which backups
 * GetEkaBackupTasks returns.
 */
namespace NorveVia.Pure.RestoreTool.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security;

    using NorveVia.Kis.UI.Backup.Models;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
    using NorveVia.Platform.NativeInterop.Eka.Backup;
    using NorveVia.Kis.UI.Backup.Models.Storages; // IsOnlineStorage
    using NorveVia.Pure.RestoreTool.Common;
    using NorveVia.Pure.RestoreTool.Common.Log;
    using NorveVia.UI.Core.LongNameIO;
    using NorveVia.UI.Core.Services;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

    /// <summary>
    /// Holds no per-storage state: every call looks the storage up again by GUID, so a storage that
    /// is no longer available between calls shows up as a null IStorage.
    /// </summary>
    public sealed class StorageManager
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get(TraceComponents.Backup);
        /// <summary>
        /// Resolved on the first call to GetDefaultOnlineStorageType and cached for the life of
        /// this instance; in Lazy's default mode the factory runs once even if several threads ask
        /// for it at the same time.
        /// </summary>
        private readonly Lazy<StorageType> _defaultOnlineStorageType;
        private readonly IStorageManager _storageManager;
        private readonly IPasswordCrypt _passwordCrypt;
        /// <summary>
        /// Captured once in the constructor together with the admin flag below, so a later change
        /// of user or rights is not seen by GetEkaBackupTasks.
        /// </summary>
        private string _currentUserSid;
        private bool _isCurrentUserAdmin = false;

        public StorageManager(
            IStorageManager storageManager,
            IPasswordCrypt passwordCrypt,
            IIdentityProvider identityProvider)
        {
            _storageManager = Guard.EnsureArgumentIsNotNull(storageManager);
            _passwordCrypt = Guard.EnsureArgumentIsNotNull(passwordCrypt);
            // The identity provider is only read in the constructor, so it is checked here but not
            // kept in a field.
            Guard.ArgumentIsNotNull(identityProvider);

            // Defers the native query until the default online type is first needed, for example
            // by ActivateOnlineStorage.
            _defaultOnlineStorageType = new Lazy<StorageType>(() => _storageManager.GetDefaultOnlineStorageType());
            _currentUserSid = identityProvider.CurrentUserSid;
            _isCurrentUserAdmin = identityProvider.IsCurrentUserLocalAdministrator;
        }

        /// <summary>
        /// Returns the list from the native manager unchanged; shouldAskPassword is passed straight
        /// through to it.
        /// </summary>
        public IList<StorageInfo> FindStoragesAtVolume(string volume, bool shouldAskPassword)
        {
            Guard.ArgumentIsNotNullOrEmpty(volume, "volume must not be null or empty");

            var storages = _storageManager.FindStoragesAtVolume(volume, shouldAskPassword);
            _tracer.TraceInformation($"IStorageManager.FindStoragesAtVolume({volume}) - {storages.Count} storage(s) found");

            return storages;
        }

        /// <summary>
        /// A storage that cannot be found only produces a warning, not an exception. The
        /// RemoveBackup result code is traced but not returned, so the caller gets no success or
        /// failure signal.
        /// </summary>
        public void RemoveBackupDataFromStorage(string storageGuid, string backupId)
        {
            Guard.ArgumentIsNotNullOrEmpty(storageGuid, "storageGuid must not be null or empty");
            Guard.ArgumentIsNotNullOrEmpty(backupId, "backupId must not be null or empty");

            var storage = GetStorage(storageGuid);
            if (storage != null)
            {
                ResultCode rc = storage.RemoveBackup(backupId);
                _tracer.TraceInformation($"IStorage.RemoveBackup({backupId}), result code : {rc}");
            }
            else
            {
                _tracer.TraceWarning($"Asked to removed data from not connected storage {storageGuid}, task id {backupId}");
            }
        }

        /// <summary>
        /// Same shape as RemoveBackupDataFromStorage: a missing storage is traced as a warning, and
        /// the rename result code is traced but not returned.
        /// </summary>
        public void RenameBackupInStorage(string storageGuid, string backupId, string backupName)
        {
            Guard.ArgumentIsNotNullOrEmpty(storageGuid, "storageGuid must not be null or empty");
            Guard.ArgumentIsNotNullOrEmpty(backupId, "backupId must not be null or empty");
            Guard.ArgumentIsNotNullOrEmpty(backupName, "backupName must not be null or empty");

            var storage = GetStorage(storageGuid);
            if (storage != null)
            {
                ResultCode rc = storage.RenameBackup(backupId, backupName);
                _tracer.TraceInformation($"IStorage.RenameBackup({backupId}, {backupName}), result code : {rc}");
            }
            else
            {
                _tracer.TraceWarning($"IStorage.RenameBackup({backupId}) - storage {storageGuid} not connected");
            }
        }

        /// <summary>
        /// With checkStorage true, the storage is queried through GetStorageInfo; with false, the
        /// stored record is read through GetStorageInfoFromDb. When no storage matches the GUID,
        /// storageInfo is a new empty StorageInfo and the result is BackupError.Unknown rather than
        /// StorageNotFound.
        /// </summary>
        public BackupError TryGetStorageInfo(string storageGuid, out StorageInfo storageInfo, bool checkStorage = true)
        {
            Guard.ArgumentIsNotNullOrEmpty(storageGuid, "storageGuid must not be null or empty");

            var storage = _storageManager.GetStorage(storageGuid);
            if (storage == null)
            {
                storageInfo = new StorageInfo();
                _tracer.TraceInformation($"Failed to retrieve storage for Id {storageGuid}");
                return BackupError.Unknown;
            }

            ResultCode code;
            if (checkStorage)
            {
                code = storage.GetStorageInfo(out storageInfo);
                _tracer.TraceInformation($"IStorage.GetStorageInfo({storageGuid}), result code : {code}");
            }
            else
            {
                code = storage.GetStorageInfoFromDb(out storageInfo);
                _tracer.TraceInformation($"IStorage.GetStorageInfoFromDb({storageGuid}), result code : {code}");
            }

            return code.ToBackupError();
        }

        /// <summary>
        /// Writes the given settings back to the storage whose Guid they carry; returns Unknown
        /// without calling SetStorageInfo when that storage is not found.
        /// </summary>
        public BackupError ApplyStorageInfo(StorageInfo storageInfo)
        {
            Guard.ArgumentIsNotNull(storageInfo);
            Guard.ArgumentIsNotNullOrEmpty(storageInfo.Guid, "storageInfo.Guid must not be null or empty");

            var storage = GetStorage(storageInfo.Guid);
            if (storage == null)
            {
                return BackupError.Unknown;
            }

            var code = storage.SetStorageInfo(storageInfo);
            _tracer.TraceInformation($"IStorage.SetStorageInfo({storageInfo.Guid}), result code : {code}");
            return code.ToBackupError();
        }

        public IEnumerable<StorageInfo> GetStoragesList()
        {
            var storages = _storageManager.GetStoragesList();
            _tracer.TraceInformation($"IStorageManager.GetStoragesList(): {storages.Count} storage(s) retrieved");
            return storages;
        }

        /// <summary>
        /// Overload without a data password: it repeats the guards and passes an empty byte array
        /// as the encrypted password to the private CreateStorage.
        /// </summary>
        public BackupError CreateStorage(string name, string path, StorageType type, StorageAccessSettings accessSettings,
            StorageBackupSettings backupSettings, out StorageInfo result)
        {
            Guard.ArgumentIsNotNull(accessSettings);
            Guard.ArgumentIsNotNull(backupSettings);
            Guard.ArgumentIsNotNullOrWhiteSpace(name, "name must not be null or white space");
            // A blank path is accepted only when type is an online storage type; for any other
            // type it fails the guard.
            Guard.Argument(!string.IsNullOrWhiteSpace(path) || type.IsOnlineStorage());

            return CreateStorage(name, path, type, accessSettings, backupSettings, new byte[0], out result);
        }

        /// <summary>
        /// Encrypts dataPassword with IPasswordCrypt.EncryptBinary before handing it on. A null
        /// password becomes an empty byte array, the same value the overload without a password
        /// sends.
        /// </summary>
        public BackupError CreateStorage(string name, string path,
                                         StorageType type,
                                         StorageAccessSettings accessSettings,
                                         StorageBackupSettings backupSettings,
                                         SecureString dataPassword,
                                         out StorageInfo result)
        {
            Guard.ArgumentIsNotNull(accessSettings);
            Guard.ArgumentIsNotNull(backupSettings);
            Guard.ArgumentIsNotNullOrWhiteSpace(name, "name must not be null or white space");
            Guard.Argument(!string.IsNullOrWhiteSpace(path) || type.IsOnlineStorage());

            var encryptedDataPassword = dataPassword != null ? _passwordCrypt.EncryptBinary(dataPassword) : new byte[0];
            return CreateStorage(name, path, type, accessSettings, backupSettings, encryptedDataPassword, out result);
        }

        /// <summary>
        /// The new storage name comes from StorageNameGenerator applied to the default online
        /// storage type. That step triggers the lazy native query on first use, before
        /// ActivateOnlineStorage itself is called.
        /// </summary>
        public BackupError ActivateOnlineStorage(string guid, out StorageInfo result)
        {
            Guard.ArgumentIsNotNullOrEmpty(guid, "guid must not be null or empty");

            var storageName = StorageNameGenerator.GenerateStorageName(GetDefaultOnlineStorageType());
            var error = _storageManager.ActivateOnlineStorage(guid, storageName, out result).ToBackupError();

            _tracer.TraceInformation($"IStorageManager.ActivateOnlineStorage({guid}), result code {error}");

            return error;
        }

        /// <summary>
        /// Unlike TryGetStorageInfo, a missing storage yields StorageNotFound here, with size set
        /// to a default StorageSize.
        /// </summary>
        public BackupError GetStorageSize(string storageGuid, out StorageSize size)
        {
            Guard.ArgumentIsNotNullOrEmpty(storageGuid, "storageGuid must not be null or empty");

            var storage = _storageManager.GetStorage(storageGuid);

            if (storage == null)
            {
                size = new StorageSize();
                return BackupError.StorageNotFound;
            }

            var code = storage.GetStorageSize(out size);
            _tracer.TraceInformation($"IStorage.GetStorageSize({storageGuid}), result code {code}");

            return code.ToBackupError();
        }

        /// <summary>
        /// Works from a StorageInfo instead of a GUID, so no IStorage is looked up; the root folder
        /// is written to the trace only for diagnostics.
        /// </summary>
        public BackupError GetStorageFilesystemSize(StorageInfo storage, out StorageSize size)
        {
            Guard.ArgumentIsNotNull(storage);

            var code = _storageManager.GetStorageFilesystemSize(storage, out size);
            _tracer.TraceInformation($"IStorageManager.GetStorageFilesystemSize({storage.RootFolder}), result code {code}");
            return code.ToBackupError();
        }

        /// <summary>
        /// Opens the storage, reads the snapshot times of one backup, then closes the storage. If
        /// Open fails, snapshots is an empty array and the open error is returned. A missing
        /// storage returns StorageNotFound without any Open or Close.
        /// </summary>
        public BackupError GetBackupSnaphotsInStorage(string storageId, string backupId, out IList<DateTime> snapshots)
        {
            Guard.ArgumentIsNotNullOrEmpty(storageId, "storageId must not be null or empty");
            Guard.ArgumentIsNotNullOrEmpty(backupId, "backupId must not be null or empty");

            var storage = GetStorage(storageId);
            if (storage == null)
            {
                snapshots = new DateTime[0];
                return BackupError.StorageNotFound;
            }

            var error = storage.Open().ToBackupError();
            if (error == BackupError.Ok)
            {
                error = storage.GetSnapshots(backupId, out snapshots).ToBackupError();
                // The null-conditional count keeps this trace line from throwing when the native
                // call leaves snapshots null.
                _tracer.TraceInformation($"IStorage.GetSnapshots(storage:{storageId}, backup:{backupId}) - {snapshots?.Count ?? 0} snapshots, result code {error}");
            }
            else
            {
                snapshots = new DateTime[0];
            }

            storage.Close();

            _tracer.TraceInformation($"Backup: {backupId} GetBackupSnaphotsInStorage, result code {error}");
            return error;
        }

        /// <summary>
        /// A null accessSettings is replaced with an empty StorageAccessSettings. The path goes
        /// through NormalizeStoragePath before AddStorage, but the trace logs the caller's path.
        /// </summary>
        public BackupError TryAddStorage(string path, StorageType type, StorageAccessSettings accessSettings, bool shouldAskPassword, out StorageInfo storageInfo)
        {
            Guard.Argument(!string.IsNullOrWhiteSpace(path) || type.IsOnlineStorage());

            var rc = _storageManager.AddStorage(type, NormalizeStoragePath(path, type), accessSettings ?? new StorageAccessSettings(), shouldAskPassword, out storageInfo);
            _tracer.TraceInformation($"IStorageManager.AddStorage({path}, {type}), result code {rc}");
            // An existing storage is mapped to a dedicated StorageAlreadyConnected error so callers
            // can tell it apart from other failures; every other code goes through the usual
            // mapping.
            return rc == ResultCode.eStorageAlreadyExists ? BackupError.StorageAlreadyConnected : rc.ToBackupError();
        }

        /// <summary>
        /// removeData defaults to true, so callers that omit it ask the native manager to delete
        /// the stored data as well.
        /// </summary>
        public BackupError RemoveStorage(string storageId, bool removeData = true)
        {
            Guard.ArgumentIsNotNullOrEmpty(storageId, "storageId must not be null or empty");

            var rc = _storageManager.RemoveStorage(storageId, removeData);
            _tracer.TraceInformation($"IStorageManager.RemoveStorage({storageId},{removeData}), result code {rc}");
            return rc.ToBackupError();
        }

        /// <summary>
        /// When the storage is reachable (sOk) but still needs a password, the result is
        /// InvalidPassword, so callers do not treat it as a plain success. For example, sOk with
        /// needToAskPassword false returns the normal mapping of sOk, and any non-sOk code is
        /// mapped as usual regardless of the flag.
        /// </summary>
        public BackupError CheckAccess(string path, StorageType type, StorageAccessSettings accessSettings)
        {
            Guard.Argument(!string.IsNullOrWhiteSpace(path) || type.IsOnlineStorage());

            var result = _storageManager.CheckForStorage(type, NormalizeStoragePath(path, type), accessSettings ?? new StorageAccessSettings(), out var needToAskPassword);
            _tracer.TraceInformation($"IStorageManager.CheckForStorage({path}, {type}), result code {result}");
            return result == ResultCode.sOk && needToAskPassword ? BackupError.InvalidPassword : result.ToBackupError();
        }

        /// <summary>
        /// Returns the native bool directly, with no BackupError mapping; the trace says done or
        /// failed.
        /// </summary>
        public bool CopyRestoreUtility(string storageGuid)
        {
            Guard.ArgumentIsNotNullOrEmpty(storageGuid, "storageGuid must not be null or empty");

            var result = _storageManager.CopyRecoveryTool(storageGuid);
            _tracer.TraceInformation($"IStorageManager.CopyRestoreUtility({storageGuid}) - {(result ? "done" : "failed")}");
            return result;
        }

        /// <summary>
        /// preview, cleanupTime, leftVersions and removeDeleted are forwarded to Cleanup unchanged.
        /// cleanedSize is 0 whenever the storage is missing or cannot be opened.
        /// </summary>
        public BackupError CleanupStorage(string storageGuid, DateTime cleanupTime, uint leftVersions, bool removeDeleted, bool preview, out ulong cleanedSize)
        {
            Guard.ArgumentIsNotNullOrEmpty(storageGuid, "storageGuid must not be null or empty");

            var storage = _storageManager.GetStorage(storageGuid);
            if (storage == null)
            {
                cleanedSize = 0;
                return BackupError.Unknown;
            }

            try
            {
                // If Open fails, the open error is returned and Cleanup is not called.
                var openError = storage.Open().ToBackupError();
                if (openError != BackupError.Ok)
                {
                    cleanedSize = 0;
                    return openError;
                }

                var error = storage.Cleanup(preview, string.Empty, cleanupTime, leftVersions, removeDeleted, out cleanedSize);

                _tracer.TraceInformation($"IStorage.Cleanup({storageGuid}) - cleaned size {cleanedSize}, result code {error}");

                return error.ToBackupError();
            }
            finally
            {
                // In finally, so Close runs after a failed Open, after a normal Cleanup, and when
                // Cleanup throws.
                storage.Close();
            }
        }

        /// <summary>
        /// Also used internally; returns null when the GUID is unknown, and each caller in this
        /// class checks for null before using the result.
        /// </summary>
        public IStorage GetStorage(string storageId)
        {
            Guard.ArgumentIsNotNullOrEmpty(storageId, "storageId must not be null or empty");

            var storage = _storageManager.GetStorage(storageId);
            _tracer.TraceInformation($"IStorageManager.GetStorage({storageId}) - {(storage == null ? "failed" : "succeeded")}");
            return storage;
        }

        public BackupError AuthorizeStorage(string storageId)
        {
            Guard.ArgumentIsNotNullOrEmpty(storageId, "storageId must not be null or empty");

            var result = _storageManager.AuthorizeStorage(storageId);
            _tracer.TraceInformation($"IStorageManager.AuthorizeStorage({storageId}), result code {result}");
            return result.ToBackupError();
        }

        /// <summary>
        /// Only null is rejected here, so an empty storageId is passed on to the native call.
        /// </summary>
        public BackupError StopAuthorization(string storageId)
        {
            Guard.ArgumentIsNotNull(storageId);

            var result = _storageManager.StopAuthorization(storageId);
            _tracer.TraceInformation($"IStorageManager.StopAuthorization({storageId}), result code {result}");
            return result.ToBackupError();
        }
        /// <summary>
        /// Reads the cached value; the first call runs the native GetDefaultOnlineStorageType
        /// query.
        /// </summary>
        public StorageType GetDefaultOnlineStorageType() => _defaultOnlineStorageType.Value;

        /// <summary>
        /// Returns an empty array both when the storage is missing and when GetBackups fails.
        /// Callers therefore see those cases the same way as a storage with no visible backups.
        /// </summary>
        public IList<BackupInfo> GetEkaBackupTasks(string storageId)
        {
            _tracer.TraceInformation($"getUserTask complete. Getting backup tasks for user {_currentUserSid}, isAdmin {_isCurrentUserAdmin}");

            var storage = GetStorage(storageId);
            if (storage == null)
            {
                return new BackupInfo[0];
            }

            var error = storage.GetBackups(out var backups).ToBackupError();
            if (error != BackupError.Ok)
            {
                _tracer.TraceWarning($"IStorageManager.GetEkaBackupTasks() failed: {error}");
                return new BackupInfo[0];
            }

            // A backup is kept if it has no owner SID, if its owner is the current user, or if the
            // current user is a local administrator. For example, a backup owned by B is hidden
            // from non-admin user A but shown when A is an administrator.
            var backupsVisibleForUser = backups.Where(backupInfo => string.IsNullOrEmpty(backupInfo.OwnerSid) || backupInfo.OwnerSid == _currentUserSid || _isCurrentUserAdmin).ToList();

            _tracer.TraceInformation($"Visible backup tasks count: {backupsVisibleForUser.Count}");

            return backupsVisibleForUser;
        }

        /// <summary>
        /// Only local storages have their path passed through LongPath.TryExpandSubstitutedPath;
        /// other types keep the path exactly as given.
        /// </summary>
        private string NormalizeStoragePath(string path, StorageType type) => type == StorageType.Local ? LongPath.TryExpandSubstitutedPath(path) : path;

        /// <summary>
        /// Common end of both public CreateStorage overloads: it normalizes the path and calls the
        /// native CreateStorage with the password already encrypted. The trace shows the path as
        /// passed in, not the normalized one.
        /// </summary>
        private BackupError CreateStorage(string name, string path,
                                          StorageType type,
                                          StorageAccessSettings accessSettings,
                                          StorageBackupSettings backupSettings,
                                          byte[] encryptedDataPassword,
                                          out StorageInfo result)
        {
            var rc = _storageManager.CreateStorage(type, name, NormalizeStoragePath(path, type), accessSettings, backupSettings, encryptedDataPassword, out result);
            _tracer.TraceInformation($"IStorageManager.CreateStorage(name:{name}, path:{path}, type:{type}), result code {rc}");
            return rc.ToBackupError();
        }
    }
}
