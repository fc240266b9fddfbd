namespace NorveVia.Kis.UI.Backup.Services.Tasks.Restore
{
    /// <summary>
    /// Defines a state of a <see cref="Models.Tasks.BackupTask"/> on the wizard during file restore process.
    /// </summary>
    public enum RestoreProcessState
    {
        /// <summary>
        /// Ordered along the restore wizard from data selection to watching progress; the last two
        /// are ways the task ends.
        /// </summary>
        UserIsSelectingData,
        UserIsSelectingPath,
        UserIsWatchingProgress,
        UserAbandonedTask,
        UserStoppedTask
    }
}
