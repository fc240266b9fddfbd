/*
 * Classifies storage types and Storage objects into kinds: fixed means Local or Usb, and remote
 * means online, Network or Ftp. Most Storage overloads return false for a null storage.
 * ToDriveType maps only the fixed kinds to a DriveType.
 */
namespace NorveVia.Kis.UI.Backup.Models.Storages;

using System.IO;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Exceptions;

public static partial class StorageTypeExtensions
{
    /// <summary>
    /// Reads Type directly, so a null storage throws NullReferenceException here.
    /// </summary>
    public static bool IsOnlineStorage(this Storage storage) => IsOnlineStorage(storage.Type);

    public static bool IsFtpStorage(this StorageType storageType) => storageType == StorageType.Ftp;
    public static bool IsFtpStorage(this Storage storage) => storage != null && IsFtpStorage(storage.Type);

    public static bool IsNetworkStorage(this StorageType storageType) => storageType == StorageType.Network;
    public static bool IsNetworkStorage(this Storage? storage) => storage != null && IsNetworkStorage(storage.Type);

    public static bool IsLocalStorage(this StorageType storageType) => storageType == StorageType.Local;
    public static bool IsLocalStorage(this Storage? storage) => storage != null && IsLocalStorage(storage.Type);

    public static bool IsRemovableStorage(this StorageType storageType) => storageType == StorageType.Usb;
    public static bool IsRemovableStorage(this Storage? storage) => storage != null && IsRemovableStorage(storage.Type);

    public static bool IsFixedStorage(this StorageType storageType) => storageType.IsLocalStorage() || storageType.IsRemovableStorage();
    /// <summary>
    /// A null storage gives false, since both overloads it calls check for null.
    /// </summary>
    public static bool IsFixedStorage(this Storage storage) => storage.IsLocalStorage() || storage.IsRemovableStorage();

    public static bool IsRemoteStorage(this StorageType storageType) => storageType.IsOnlineStorage() || storageType.IsNetworkStorage() || storageType.IsFtpStorage();
    public static bool IsRemoteStorage(this Storage? storage) => storage.IsOnlineStorage() || storage.IsNetworkStorage() || storage.IsFtpStorage();

    /// <summary>
    /// Local maps to Fixed and Usb to Removable; any other type, including Network or Ftp, throws
    /// UnexpectedValueException, so callers should check IsFixedStorage first.
    /// </summary>
    public static DriveType ToDriveType(this StorageType storageType)
    {
        switch (storageType)
        {
            case StorageType.Local:
                return DriveType.Fixed;
            case StorageType.Usb:
                return DriveType.Removable;
            default:
                throw new UnexpectedValueException(storageType);
        }
    }
}
