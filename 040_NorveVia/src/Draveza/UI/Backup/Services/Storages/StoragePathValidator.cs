/*
 * Decides whether a path is acceptable as the location for a storage type. Online types accept
 * anything, and FTP accepts absolute ftp URIs. Other types need a well-formed path without a
 * trailing separator that lies on a drive of the matching kind.
 */
using System;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Services.Providers;
using NorveVia.Kis.UI.Backup.Services.Providers.Paths;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.Kis.UI.Backup.Services.Storages
{
    public static class StoragePathValidator
    {
        public static bool IsValid(StorageType storageType, string path)
        {
            // An Ftp path that is not an ftp URI falls through to CheckDrivePath, whose switch has
            // no Ftp case and so throws UnexpectedValueException.
            if (storageType.IsOnlineStorage() || (storageType == StorageType.Ftp && IsFtpAddress(path)))
                return true;

            return  CheckDrivePath(storageType, path);
        }

        private static bool CheckDrivePath(StorageType storageType, string path)
        {
            // A trailing separator fails before any type check, e.g. "D:\Backup\" is rejected
            // while "D:\Backup" goes on to the drive test.
            if (!LongPath.IsValid(path, LongPathValidationFlags.ShouldNotEndWithDirectorySeparatorChar))
                return false;

            switch (storageType)
            {
                case StorageType.Local:
                    return DriveChecker.IsLocalDrive(path);
                case StorageType.Usb:
                    return DriveChecker.IsRemovableDrive(path);
                case StorageType.Network:
                    // Network accepts two forms: a UNC path that is not local, or an ordinary path
                    // on a network drive.
                    return (LongPath.IsUncPath(path) && !LongPath.IsLocalUncPath(path))  // Проверяем этот путь как UNC путь и не считаем корректным локальный сетевой путь (например, "\\localhost\")
                           || LongPathDrive.IsNetworkDrive(path);  // Проверяем этот путь как обычный, например, абсолютный путь к расшаренной папке
                default:
                    throw new UnexpectedValueException(storageType);
            }
        }
        
        private static bool IsFtpAddress(string path)
        {
            return Uri.TryCreate(path, UriKind.Absolute, out var uri) && uri.Scheme == Uri.UriSchemeFtp;
        }
    }
}
