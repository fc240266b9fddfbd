/*
 * Translates native ResultCode values from the interop layer into the tool's own BackupError enum
 * through one extension method, so callers can write code.ToBackupError() on any result. Several
 * native codes fold into one BackupError, which drops the exact native cause. Any code without its
 * own case is traced as a warning through the shared tracer and reported as Unknown.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Log;
using NorveVia.Pure.RestoreTool.Common.Log;

namespace NorveVia.Pure.RestoreTool.Services
{
    public static class BackupErrorExtensions
    {
        /// <summary>
        /// Tracer bound to the Backup trace component; only the default branch below writes to it.
        /// </summary>
        private static readonly ComponentTracer _tracer = ComponentTracer.Get(TraceComponents.Backup);

        /// <summary>
        /// Every input returns a value and none throws, and success (sOk) maps to BackupError.Ok,
        /// so callers may pass any result code, not only failures.
        /// </summary>
        public static BackupError ToBackupError(this ResultCode error)
        {
            switch (error)
            {
                // EC_EP_UNKNOWN reaches Unknown directly, without the warning that the default
                // branch writes for unlisted codes.
                case ResultCode.EC_EP_UNKNOWN /*ERR_BKP_UNKNOWN_ERROR*/:
                    return BackupError.Unknown;
                case ResultCode.EC_EP_BACKUP_INVALID_PATH /*ERR_BKP_STORAGE_INVALID_PATH*/:
                    return BackupError.StoragePathInvalid;
                // The invalid-storage-or-data code is reported as StorageNotFound, so consumers of
                // BackupError see both cases as one.
                case ResultCode.EC_EP_BACKUP_INVALID_STORAGE_OR_DATA /*ERR_BKP_STORAGE_INVALID_OR_CORRUPTED_DATA*/:
                    return BackupError.StorageNotFound;
                case ResultCode.EC_EP_BACKUP_STORAGE_EXISTS /*ERR_BKP_STORAGE_EXISTS*/:
                    return BackupError.StorageExists;
                case ResultCode.EC_EP_BACKUP_STORAGE_IN_USE /*ERR_BKP_STORAGE_IN_USE*/:
                    return BackupError.StorageBusy;
                case ResultCode.EC_EP_NO_NETWORK /*ERR_BKP_NO_NETWORK*/:
                    return BackupError.NetworkNotAvailable;
                case ResultCode.EC_EP_BACKUP_STORAGE_NO_OPEN /*ERR_BKP_STORAGE_CANT_BE_OPENED*/:
                    return BackupError.StorageCannotOpen;
                case ResultCode.EC_EP_ONLINE_BKP_LOGIN_FAILED /*ERR_BKP_ONLINE_STORAGE_AUTH_FAILED*/:
                    return BackupError.OnlineStorageAuthError;
                case ResultCode.EC_EP_LOGIN_FAILED2 /*ERR_BKP_NETWORK_STORAGE_AUTH_FAILED */:
                    return BackupError.NetworkStorageAuthError;
                case ResultCode.EC_EP_WRONG_PASSWORD:
                    return BackupError.InvalidPassword;
                // Four storage-side failures (write, open read-write, folder create, file create)
                // share StorageWriteError, and after mapping the caller cannot tell them apart.
                case ResultCode.EC_EP_BACKUP_STORAGE_FILE_WRITE_FAILED /*ERR_BKP_STORAGE_FILE_WRITE_ERROR*/:
                case ResultCode.EC_EP_BACKUP_STORAGE_FILE_OPEN_RW_FAILED /*ERR_BKP_STORAGE_FILE_ALREADY_OPEN_RW*/:
                case ResultCode.EC_EP_BACKUP_STORAGE_FOLDER_CREATE_FAILED /*ERR_BKP_STORAGE_CANT_CREATE_FOLDER*/:
                case ResultCode.EC_EP_BACKUP_STORAGE_FILE_CREATE_FAILED /*ERR_BKP_STORAGE_FILE_CREATE_ERROR*/:
                    return BackupError.StorageWriteError;
                // Open, open-existing, directory listing and file-version failures on the storage
                // side are all grouped as StorageReadError.
                case ResultCode.EC_EP_BACKUP_STORAGE_FILE_OPEN_FAILED /*ERR_BKP_STORAGE_FILE_OPEN_ERROR */:
                case ResultCode.EC_EP_BACKUP_STORAGE_FILE_OPEN_EXIST_FAILED /*ERR_BKP_STORAGE_FILE_OPEN_OR_CREATE*/:
                case ResultCode.EC_EP_BACKUP_STORAGE_DIR_READ_FAILED /*ERR_BKP_STORAGE_CANT_LIST_CONTENTS*/:
                case ResultCode.EC_EP_BACKUP_STORAGE_FILE_VERSION_FAILED /*ERR_BKP_STORAGE_FILE_VERSION_ERROR*/:
                    return BackupError.StorageReadError;
                // These two codes concern local files rather than the storage, so they get
                // separate LocalFile values.
                case ResultCode.EC_EP_BACKUP_LOCAL_FILE_OPEN_FAILED /*ERR_BKP_LOCAL_FILE_OPEN_FAILED */:
                    return BackupError.LocalFileReadError;
                case ResultCode.EC_EP_BACKUP_FILE_WRITE_FAILED /*ERR_BKP_RESTORE_FILE_WRITE_ERROR */:
                    return BackupError.LocalFileWriteError;
                case ResultCode.EC_EP_BACKUP_INVALID_SOURCE_ITEM /*ERR_BKP_INVALID_SOURCE_ITEM*/:
                    return BackupError.NotValidBackupSource;
                case ResultCode.EC_EP_BACKUP_UNSUPPORTED /*ERR_BKP_NOT_AVAILABLE */:
                    return BackupError.FunctionalityNotAvailable;
                case ResultCode.EC_EP_BACKUP_SERVICE_FAILED /*ERR_BKP_CLOUD_PROVIDER_FAILED*/:
                    return BackupError.OnlineBackupProviderNotAvailable;
                case ResultCode.EC_EP_BACKUP_STORAGE_LIMIT_EXCEEDED /*ERR_BKP_CLOUD_NOT_ENOUGH_SPACE*/:
                    return BackupError.OnlineBackupNotEnoughSpace;
                case ResultCode.EC_EP_BAD_BACKUP_DATABASE /*ERR_BKP_DATABASE_INCONSISTENT*/:
                    return BackupError.BackupDbError;
                case ResultCode.EC_EP_BACKUP_INVALID_VERSION /*ERR_BKP_STORAGE_UNSUPPORTED_VERSION */:
                    return BackupError.UnsupportedStorageVersion;
                // Generic platform codes (success, access denied, out of space, cancellation, file
                // exists) are mapped alongside the backup-specific ones.
                case ResultCode.sOk:
                    return BackupError.Ok;
                case ResultCode.eAccessDenied:
                    return BackupError.AccessDenied;
                case ResultCode.eOutOfSpace:
                    return BackupError.OutOfSpace;
                case ResultCode.eOperationCanceled:
                    return BackupError.OperationCancelled;
                case ResultCode.EC_FILE_EXISTS:
                    return BackupError.FileExists;
                // Insufficient online permissions is reported as LogonFailed, separate from
                // OnlineStorageAuthError.
                case ResultCode.EC_EP_ONLINE_BKP_INSUFFICIENT_PERMISSIONS:
                    return BackupError.LogonFailed;
                // Any code not listed above is logged with its value, then reported as Unknown, so
                // a newly added native code surfaces in the trace instead of throwing.
                default:
                    _tracer.TraceWarning($"Operation failed with ResultCode = {error}");
                    return BackupError.Unknown;
            }
        }
    }
}
