namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks
{
    /// <summary>
    /// Content by the values of <see cref="Platform.NativeInterop.Eka.ResultCode"/>
    /// Beware of the order of the enum entries: in case of equal states the error with the greatest value of priority is used.
    /// </summary>
    public enum TaskOrStorageError
    {
        // no error: works perfect
        Ok,

        // source files not found
        StorageNotFound,

        // source root folder not found or invalid
        StoragePathInvalid,

        // source cannot be opened for a different reason
        StorageCanNotOpen,

        // source is password protected and the password is wrong
        StoragePasswordError,

        // the target online storage error
        OnlineStorageAuthError,

        // the target network storage error
        NetworkStorageAuthError,

        // data can not be written into the storage
        StorageWriteError,

        // data can not be read from the storage (Restore)
        StorageReadError,

        // network error
        NetworkNotAvailable,

        // source is not valid
        NotValidBackupSource,

        // online storage provider is not available
        OnlineBackupProviderNotAvailable,

        // not enough free space
        OutOfSpace,

        // any other error
        Unknown
    }
}
