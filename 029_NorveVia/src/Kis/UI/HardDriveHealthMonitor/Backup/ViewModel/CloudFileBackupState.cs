/*
 * Three per-file states; NotStarted is 0, the default value.
 */
namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.ViewModel
{
    public enum CloudFileBackupState
    {
        NotStarted,
        InProgress,
        Finished
    }
}
