namespace NorveVia.Kis.UI.Services
{
    /// <summary>
    /// Provides links for backup.
    /// </summary>
    public interface IBackupLinkProvider
    {
        /// <summary>
        /// Gets the backup link.
        /// </summary>
        string BackupLink();

        /// <summary>
        /// Gets the link for increasing Dropbox space.
        /// </summary>
        string IncreaseDropboxSpaceLink();
    }
}
