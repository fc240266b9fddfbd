namespace NorveVia.Kis.UI.Backup.Models
{
    /// <summary>
    /// Categories that files can be picked by in the backup wizard.
    /// </summary>
    public enum BackupFileCategory
    {
        AllFiles,
        Audio,
        Financial,
        Images,
        Video,
        Documents,
        Other,

        // No category (SelectFilesViewModel's fallback, left out of its category tiles); the next free value.
        Undefined
    }
}
