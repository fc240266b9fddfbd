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
  }
}
