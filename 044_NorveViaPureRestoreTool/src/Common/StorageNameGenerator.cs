/*
 * Builds a localized display name for a storage from the Backup resources: online types get one
 * fixed name, a non-empty volume label is combined with the location, and otherwise the Local, Usb
 * or Network template receives the location as its Root.
 */
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Kis.UI.Backup.Models.Storages; // IsOnlineStorage
using NorveVia.UI.Common;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Pure.RestoreTool.Common
{
    /// <summary>
    /// Генератор имен хранилищ.
    /// </summary>
    public static class StorageNameGenerator
    {
        /// <summary>
        /// Сгенерировать отображаемое имя хранилища для хранилищ.
        /// </summary>
        /// <param name="storageType">Тип хранилища.</param>
        /// <param name="volumeLabel">Метка тома.</param>
        /// <param name="location">Полный путь к каталогу дирректории или общая сетевая папка с UNC-путем.</param>
        /// <returns>Отображаемое имя хранилища</returns>
        public static string GenerateStorageName(StorageType storageType, string? location = null, string? volumeLabel = null)
        {
            // Only online types may omit the location; a Local storage with a null or blank
            // location fails this guard.
            Guard.Argument(storageType.IsOnlineStorage() || !string.IsNullOrWhiteSpace(location));

            if (storageType.IsOnlineStorage())
            {
                return LocalizedResourcesProvider.GetResourceString("OnlineStorageName", "Backup");
            }

            // IsNullOrEmpty lets a whitespace-only label through, and that label then takes
            // precedence over the per-type template.
            if (!string.IsNullOrEmpty(volumeLabel))
            {
                return LocalizedResourcesProvider.GetResourceStringWithParam("StorageNameWithRoot", "Backup", ("Root", location), ("Name", volumeLabel));
            }

            // Any other non-online type throws UnexpectedValueException.
            return storageType switch
            {
                StorageType.Local => LocalizedResourcesProvider.GetResourceStringWithParam("LocalStorageNameWithRoot", "Backup", "Root", () => location),
                StorageType.Usb => LocalizedResourcesProvider.GetResourceStringWithParam("RemovableStorageNameWithRoot", "Backup", "Root", () => location),
                StorageType.Network => LocalizedResourcesProvider.GetResourceStringWithParam("NetworkStorageNameWithRoot", "Backup", "Root", () => location),
                _ => throw new UnexpectedValueException(storageType),
            };
        }
    }
}
