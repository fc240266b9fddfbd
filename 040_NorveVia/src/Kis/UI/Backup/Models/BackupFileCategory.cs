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
        Other
    }
}
