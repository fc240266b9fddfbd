namespace NorveVia.Pure.RestoreTool.ViewModel
{
  /// <summary>
  /// Loading stages of the restore file selection view.
  /// </summary>
  public enum SelectRestoreFilesViewModelState
  {
    PreparingRestoreFilesList,
    ReadingStorageData,
    StorageError,
    StorageOpened,
    SnapshotsLoaded,
    RestoreFilesLoaded,
    NoData,
    // The restore tool's own screen states (this copy's callers name them; no values are given).
    Loading,
    InProgress,
    Loaded,
    Ready,
    Error,
    SelectBackup
  }
}
