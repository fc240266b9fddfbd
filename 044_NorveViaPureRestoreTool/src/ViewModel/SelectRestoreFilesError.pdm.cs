namespace NorveVia.Pure.RestoreTool.ViewModel
{
  /// <summary>
  /// Errors that can end loading of restorable files.
  /// </summary>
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
    UnknownError,
    // The restore tool's own errors (this copy's callers name them; no values are given).
    BackupOwnerCheckFailed,
    OpenStorageFailed,
    OpenRestoreSelectedDestinationFailed,
  }
}
