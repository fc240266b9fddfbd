/*
 * Any State other than Real, such as Creating or Deleted, counts as dummy storage.
 */
namespace NorveVia.Kis.UI.Backup.Models.Storages;

public static class StorageExtensions
{
    public static bool IsRealStorage(this Storage storage) => storage.State == State.Real;

    public static bool IsDummyStorage(this Storage storage) => storage.State != State.Real;
}
