/*
 * Builds the localized display name of a backup storage from the "Backup" resource group. An
 * online storage always gets the same fixed string, whatever location is passed. For other types,
 * a non-empty volume label takes precedence and yields a name holding both the root and the label.
 * Without a label, the type picks a template that holds only the root.
 */
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.Common
{
    public static class StorageNameGenerator
    {
        public static string GenerateStorageName(StorageType storageType, string location = null, string volumeLabel = null)
        {
            // Online storages need no location. Every other type must pass a non-blank one, or the
            // guard condition fails.
            Guard.Argument(storageType.IsOnlineStorage() || !string.IsNullOrWhiteSpace(location));

            if (storageType.IsOnlineStorage())
                return LocalizedResourcesProvider.GetResourceString("DropboxName", "Backup");

            // A label made only of spaces is not empty, so it still takes this branch.
            if (!string.IsNullOrEmpty(volumeLabel))
                return LocalizedResourcesProvider.GetResourceStringWithParam("StorageNameWithRoot", "Backup",
                    ("Root", location), ("Name", volumeLabel));

            // Any StorageType other than Local, Usb or Network that reaches here throws
            // UnexpectedValueException.
            return storageType switch
            {
                StorageType.Local => LocalizedResourcesProvider.GetResourceStringWithParam("LocalStorageNameWithRoot", "Backup", "Root", () => location),
                StorageType.Usb => LocalizedResourcesProvider.GetResourceStringWithParam("RemovableStorageNameWithRoot", "Backup", "Root", () => location),
                StorageType.Network => LocalizedResourcesProvider.GetResourceStringWithParam("NetworkStorageNameWithRoot", "Backup", "Root", () => location),
                _ => throw new UnexpectedValueException(storageType)
            };
        }
    }
}
