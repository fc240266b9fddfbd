/*
 * Supplies the default online storage type, asking the storage manager only on the first request
 * and returning the cached value afterwards.
 */
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.Services.Storages;

public sealed class DefaultOnlineStorageTypeProvider
{
    private readonly Lazy<StorageType> _defaultOnlineStorageType;

    public DefaultOnlineStorageTypeProvider(IStorageManager storageManager)
    {
        Guard.EnsureArgumentIsNotNull(storageManager);

        _defaultOnlineStorageType = new Lazy<StorageType>(() => storageManager.GetDefaultOnlineStorageType());
    }

    public StorageType GetDefaultOnlineStorageType() => _defaultOnlineStorageType.Value;
}
