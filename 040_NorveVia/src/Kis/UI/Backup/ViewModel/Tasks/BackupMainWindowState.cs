/*
 * States of the backup main window: busy, idle, or running a restore task.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks
{
    public enum BackupMainWindowState
    {
        IsBusy,
        IsIdle,
        RestoreTaskRunning
    }
}
