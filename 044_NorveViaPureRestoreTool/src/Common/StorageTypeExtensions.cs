using NorveVia.Platform.NativeInterop.Eka.Backup;

namespace NorveVia.Pure.RestoreTool.Common
{
    /// <summary>
    /// Расширения для <see cref="StorageType"/>.
    /// </summary>
    public static class StorageTypeExtensions
    {
        /// <summary>
        /// Является ли тип облачным хранилищем.
        /// </summary>
        /// <param name="storageType"> Тип хранилища для проверки.</param>
        public static bool IsOnlineStorage(this StorageType storageType)
        {
            // Only these three types count as online; every other value, including unknown ones,
            // is treated as a location-based storage.
            return storageType is
                StorageType.OnlinePure3
                or StorageType.OnlinePure4
                or StorageType.OnlineZennonix;
        }
    }
}
