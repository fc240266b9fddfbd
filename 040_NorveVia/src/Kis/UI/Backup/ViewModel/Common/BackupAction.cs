/*
 * Lists the commands the backup UI offers. The first four act on a storage and the next twelve on
 * a task. The last four are AuthorizeOnlineStorage, UpdateStorageStatus, HowToRestore and
 * OpenFTPStorage.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.Common
{
    public enum BackupAction
    {
        RestoreDataStorage,
        ClearStorage,
        DeleteStorage,
        RenameStorage,
        RestoreDataTask,
        RunTask,
        PauseTask,
        StopTask,
        RenameTask,
        ResumeTask,
        DeleteTask,
        ChangeFilesTask,
        ChangeStorageTask,
        EditScheduleTask,
        EditSettingsTask,
        ChangePasswordTask,
        AuthorizeOnlineStorage,
        UpdateStorageStatus,
        HowToRestore,
        OpenFTPStorage
    }
}
