namespace NorveVia.Kis.UI.Backup.Models.Storages;

using NorveVia.Platform.NativeInterop.Eka.Backup;

public static partial class StorageTypeExtensions
{
    /// <summary>
    /// The online (cloud) storage kinds; every other kind has a location of its own.
    /// </summary>
    public static bool IsOnlineStorage(this StorageType storageType) =>
        storageType is StorageType.OnlinePure3 or StorageType.OnlinePure4 or StorageType.OnlineZennonix;
}
