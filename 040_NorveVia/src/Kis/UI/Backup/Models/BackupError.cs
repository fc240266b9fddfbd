/*
 * Lists the result codes that backup storage and restore operations report, such as those returned
 * by IStorageStrategy's methods.
 */
namespace NorveVia.Kis.UI.Backup.Models
{
    public enum BackupError
    {
        /// <summary>
        /// Ok is the first member, so it is also default(BackupError).
        /// </summary>
        Ok,
        Unknown,
        StorageNotFound,
        StorageExists,
        StorageAlreadyConnected,
        StoragePathInvalid,
        AccessDenied,
        StorageBusy,
        NetworkNotAvailable,
        StorageCannotOpen,
        OnlineStorageAuthError,
        NetworkStorageAuthError,
        OutOfSpace,
        OperationCancelled,
        InvalidPassword,
        StorageWriteError,
        StorageReadError,
        LocalFileReadError,
        LocalFileWriteError,
        FileExists,
        NotValidBackupSource,
        FunctionalityNotAvailable,
        OnlineBackupProviderNotAvailable,
        OnlineBackupNotEnoughSpace,
        BackupDbError,
        UnsupportedStorageVersion,
        LogonFailed,
        StoragesDatabaseError
    }
}
