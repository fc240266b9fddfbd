/*
 * Builds the storage type lists offered for selection. The full list holds every StorageType
 * member except the online ones and Ftp, then the single online type passed in.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Kis.UI.Backup.Models.Storages; // IsOnlineStorage
using NorveVia.Pure.RestoreTool.Common;
using NorveVia.UI.Framework.Extensions.Enums;

namespace NorveVia.Pure.RestoreTool.Services;

public static class StorageTypesFactory
{
    public static IEnumerable<StorageType> GetAllStorageTypes(StorageType onlineStorageType)
    {
        var allStorageTypes = EnumOperations.GetMembers<StorageType>().Where(type => !type.IsOnlineStorage() && type != StorageType.Ftp).ToList();
        // The given online type is appended after the enum members, which keep the order
        // GetMembers returns.
        allStorageTypes.Add(onlineStorageType);

        return allStorageTypes;
    }

    /// <summary>
    /// The network choice offers Network alone.
    /// </summary>
    public static IEnumerable<StorageType> GetNetworkStorageTypes() => [StorageType.Network];
}
