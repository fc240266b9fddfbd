namespace NorveVia.Kis.UI.Backup.Models.Tasks
{
    /// <summary>
    /// Represents the mode for backup tasks.
    /// </summary>
    public enum BackupTaskMode
    {
        /// <summary>
        /// Create new backup task.
        /// </summary>
        Create,
        /// <summary>
        /// Edit existing backup task.
        /// </summary>
        Edit,
        /// <summary>
        /// Create draft backup task.
        /// </summary>
        Draft
    }
}
