namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
    /// <summary>
    /// Possible values of a <see cref="SelectRestoreFilesViewModel"/>'s state.
    /// </summary>
    public enum SelectRestoreFilesViewModelState
    {
        /// <summary>
        /// Stages of loading the restore file list, from preparation to loaded files; StorageError
        /// and NoData are end states.
        /// </summary>
        PreparingRestoreFilesList,
        ReadingStorageData,
        StorageError,
        StorageOpened,
        SnapshotsLoaded,
        RestoreFilesLoaded,
        NoData
    }
}
