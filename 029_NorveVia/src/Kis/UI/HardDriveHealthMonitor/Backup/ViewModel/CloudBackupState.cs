/*
 * Four backup states; NotStarted is 0, the default value.
 */
namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.ViewModel
{
    public enum CloudBackupState
    {
        NotStarted,
        InProcess,
        Paused,
        Finished
    }
}
