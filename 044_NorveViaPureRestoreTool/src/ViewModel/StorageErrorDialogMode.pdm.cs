/*
 * Operation a storage error dialog concerns: create, connect, cleanup or delete.
 */
namespace NorveVia.Pure.RestoreTool.ViewModel
{
  public enum StorageErrorDialogMode
  {
    Create,
    Connect,
    Cleanup,
    Delete
  }
}
