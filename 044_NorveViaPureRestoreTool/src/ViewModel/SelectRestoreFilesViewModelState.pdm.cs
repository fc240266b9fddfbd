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
    NoData
  }
}
