/*
 * Four drive kinds; Hdd is 0 and Other is 3.
 */
namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.ViewModel
{
    public enum DriveBackupType
    {
        Hdd,
        Ssd,
        Flash,
        Other
    }
}
