/*
 * Three result states; AllIsDone is 0, the default value.
 */
namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.ViewModel
{
    public enum CloudBackupResultState
    {
        AllIsDone,
        PartiallyDone,
        Canceled
    }
}
