/*
 * Holds the default backup folder name. Being a const, its value is compiled into every caller.
 */
namespace NorveVia.Kis.UI.Backup.Services.Storages
{
    public static class BackupFolderNames
    {
        public const string Default = "Backup";
    }
}
