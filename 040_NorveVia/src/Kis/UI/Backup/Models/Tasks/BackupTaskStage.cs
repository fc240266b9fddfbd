/*
 * Lists the stages a backup task can report. Undefined is the default value.
 */
namespace NorveVia.Kis.UI.Backup.Models.Tasks
{
    public enum BackupTaskStage
    {
        Undefined,
        Starting,
        CalculatingSize,
        ProcessingFiles,
        Cleanup,
        Paused
    }
}
