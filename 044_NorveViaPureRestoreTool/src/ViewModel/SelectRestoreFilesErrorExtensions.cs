/*
 * Maps native result codes from a restore file selection onto the smaller set of
 * SelectRestoreFilesError values. Success maps to NoError, and the read-error and integrity-check
 * codes both map to StorageMetadataError. Each other listed code has its own value. Any code not
 * listed falls back to UnknownError, so a new native code needs a case here to be reported on its
 * own.
 */
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Pure.RestoreTool.ViewModel;

public static class SelectRestoreFilesErrorExtensions
{
    public static SelectRestoreFilesError ToSelectRestoreFilesError(this ResultCode resultCode)
    {
        return resultCode switch
        {
            ResultCode.sOk =>
                SelectRestoreFilesError.NoError,
            ResultCode.RESULT_CODE_ONLINE_STORAGE_METAINFO_NOT_FOUND =>
                SelectRestoreFilesError.StoragesDatabaseError,
            ResultCode.RESULT_CODE_ONLINE_STORAGE_READ_ERROR or
                ResultCode.RESULT_CODE_ONLINE_STORAGE_INTEGRITY_CHECK_FAILED =>
                SelectRestoreFilesError.StorageMetadataError,
            ResultCode.RESULT_CODE_ONLINE_STORAGE_BACKUP_METAINFO_DESERIALIZATION_ERROR =>
                SelectRestoreFilesError.BackupMetadataError,
            ResultCode.RESULT_CODE_REQUEST_PASSWORD_CANCELED =>
                SelectRestoreFilesError.PasswordRequestCancelled,
            ResultCode.RESULT_CODE_AUTH_NETWORK_ERROR => SelectRestoreFilesError.NetworkError,
            ResultCode.RESULT_CODE_ONLINE_STORAGE_AUTH_FAILED =>
                SelectRestoreFilesError.OnlineStorageAuthError,
            ResultCode.RESULT_CODE_NETWORK_STORAGE_AUTH_FAILED =>
                SelectRestoreFilesError.NetworkStorageAuthError,
            ResultCode.RESULT_CODE_INCORRECT_CREDENTIALS =>
                SelectRestoreFilesError.InvalidPasswordError,
            _ => SelectRestoreFilesError.UnknownError
        };
    }
}
