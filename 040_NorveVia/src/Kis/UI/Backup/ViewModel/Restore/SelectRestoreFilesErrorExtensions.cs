/*
 * Converts two kinds of backup failure codes, native ResultCode values and BackupError values,
 * into the single SelectRestoreFilesError set used by the restore-file selection view. Both
 * mappings are plain switches in which several source codes can share one target and any unlisted
 * code becomes UnknownError.
 */
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
    public static class SelectRestoreFilesErrorExtensions
    {
        /// <summary>
        /// Maps a native result code; sOk becomes NoError, so a success code can pass through the
        /// same conversion.
        /// </summary>
        public static SelectRestoreFilesError ToSelectRestoreFilesError(this ResultCode resultCode)
        {
            switch (resultCode)
            {
                case ResultCode.Eka_ResultCodeBackupMetadataReadError:
                    return SelectRestoreFilesError.BackupMetadataError;
                case ResultCode.Eka_ResultCodeStorageMetadataReadError:
                // Both a storage metadata read failure and corrupted storage metadata are reported
                // as the same storage metadata error.
                case ResultCode.Eka_ResultCodeStorageMetadataCorruptedError:
                    return SelectRestoreFilesError.StorageMetadataError;
                case ResultCode.Eka_ResultCodeStoragesDatabaseReadError:
                    return SelectRestoreFilesError.StoragesDatabaseError;
                case ResultCode.Eka_ResultCodeBackupNetworkUnavailable:
                    return SelectRestoreFilesError.NetworkError;
                case ResultCode.Eka_ResultCodeBackupOnlineStorageAuthError:
                    return SelectRestoreFilesError.OnlineStorageAuthError;
                case ResultCode.Eka_ResultCodeBackupNetworkStorageIncorrectAuthDataError:
                    return SelectRestoreFilesError.NetworkStorageAuthError;
                // A cancelled operation is read as the user cancelling the password request.
                case ResultCode.eOperationCanceled:
                    return SelectRestoreFilesError.PasswordRequestCancelled;
                case ResultCode.Eka_ResultCodeBackupInvalidPassword:
                    return SelectRestoreFilesError.InvalidPasswordError;
                case ResultCode.sOk:
                    return SelectRestoreFilesError.NoError;
                // Any result code not listed above, including new ones, falls back to
                // UnknownError.
                default:
                    return SelectRestoreFilesError.UnknownError;
            }
        }

        /// <summary>
        /// Maps a BackupError; storages database failures and backup database failures go to
        /// different categories.
        /// </summary>
        public static SelectRestoreFilesError ToSelectRestoreFilesError(this BackupError backupError)
        {
            switch (backupError)
            {
                case BackupError.Ok:
                    return SelectRestoreFilesError.NoError;
                case BackupError.StoragesDatabaseError:
                    return SelectRestoreFilesError.StoragesDatabaseError;
                case BackupError.StorageCannotOpen:
                // Both a storage that cannot be opened and one that cannot be found count as
                // storage metadata errors.
                case BackupError.StorageNotFound:
                    return SelectRestoreFilesError.StorageMetadataError;
                case BackupError.OnlineStorageAuthError:
                    return SelectRestoreFilesError.OnlineStorageAuthError;
                case BackupError.NetworkStorageAuthError:
                    return SelectRestoreFilesError.NetworkStorageAuthError;
                case BackupError.NetworkNotAvailable:
                    return SelectRestoreFilesError.NetworkError;
                case BackupError.BackupDbError:
                    return SelectRestoreFilesError.BackupMetadataError;
                case BackupError.InvalidPassword:
                    return SelectRestoreFilesError.InvalidPasswordError;
                // As with the result-code mapping, cancellation is reported as a cancelled
                // password request.
                case BackupError.OperationCancelled:
                    return SelectRestoreFilesError.PasswordRequestCancelled;
                default:
                    return SelectRestoreFilesError.UnknownError;
            }
        }
    }
}
