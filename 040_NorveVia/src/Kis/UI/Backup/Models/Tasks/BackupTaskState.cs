/*
 * Tells whether a backup task model is still present (Real) or has been deleted.
 */
namespace NorveVia.Kis.UI.Backup.Models.Tasks
{
    public enum BackupTaskState
    {
        Real,
        Deleted
    }
}
