/*
 * Lists every StorageType that is neither online nor FTP, then appends the single online type it
 * is given.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Extensions.Enums;

namespace NorveVia.Kis.UI.Backup.Services.Storages
{
    public static class StorageTypesFactory
    {
        public static IReadOnlyCollection<StorageType> GetAllStorageTypes(StorageType onlineStorageType)
        {
            var storageTypes = EnumOperations.GetMembers<StorageType>()
                .Where(type => !type.IsOnlineStorage() && type != StorageType.Ftp);
            var allStorageTypes = storageTypes.ToList();
            // The online type always comes last; if a non-online type such as Local is passed, it
            // appears in the list twice.
            allStorageTypes.Add(onlineStorageType);
            return allStorageTypes;
        }
    }
}
