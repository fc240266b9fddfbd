/*
 * Tells the storage error dialog which operation the error came from: connect, cleanup or delete.
 */
namespace NorveVia.Kis.UI.Backup.ViewModel.Storages
{
    public enum StorageErrorDialogMode
    {
        Connect,
        Cleanup,
        Delete
    }
}
