/*
 * Pair of a listed file and the folder it was read from.
 */
namespace NorveVia.Kis.UI.Backup.Services.DiskScanner
{
    public sealed class FilesEnumeratorResult
    {
        public FileInfo File { get; set; }
        public Folder Parent { get; set; }
    }
}
