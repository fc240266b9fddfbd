/*
 * Errors that selecting files to restore can end with. NoError is the default value. A cancelled
 * password prompt (PasswordRequestCancelled) is kept apart from a wrong password.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
    public enum SelectRestoreFilesError
    {
        NoError,
        StoragesDatabaseError,
        StorageMetadataError,
        OnlineStorageAuthError,
        NetworkStorageAuthError,
        NetworkError,
        BackupMetadataError,
        PrepareRestoreFilesError,
        InvalidPasswordError,
        PasswordRequestCancelled,
        UnknownError
    }
}
