/*
 * Decides whether a path suits a storage type. Online types accept any path, and Ftp accepts an
 * absolute URI with the ftp scheme. Otherwise the path must pass LongPath validation and lie on a
 * drive of the matching kind.
 */
using System;
using System.ComponentModel;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Kis.UI.Backup.Models.Storages; // IsOnlineStorage
using NorveVia.Pure.RestoreTool.Common;
using NorveVia.Pure.RestoreTool.Common.FileSystem;
using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Core.LongNameIO;

namespace NorveVia.Pure.RestoreTool.Services;

public static class StoragePathValidator
{
    public static bool IsValid(StorageType storageType, string path)
    {
        return storageType.IsOnlineStorage() || (storageType == StorageType.Ftp && IsFtpAddress(path)) ||
               CheckDrivePath(storageType, path);
    }

    private static bool CheckDrivePath(StorageType storageType, string path)
    {
        // Relative paths and bare roots such as "D:\" pass this check.
        if (!LongPath.IsValid(path,
                LongPathValidationFlags.AllowRelativePath
                | LongPathValidationFlags.AllowRoot))
        {
            return false;
        }

        // Only Local, Usb and Network are handled; any other type that reaches this switch throws
        // InvalidEnumArgumentException.
        return storageType switch
        {
            StorageType.Local => DriveChecker.IsLocalDrive(path),
            StorageType.Usb => DriveChecker.IsRemovableDrive(path),
            StorageType.Network => LongPath.IsUncPath(path) || LongPathDrive.IsNetworkDrive(path),
            _ => throw new InvalidEnumArgumentException(nameof(storageType), (int)storageType, typeof(StorageType))
        };
    }

    private static bool IsFtpAddress(string path)
    {
        // A relative string, or an absolute one with any other scheme such as http, fails.
        return Uri.TryCreate(path, UriKind.Absolute, out var result) && result.Scheme == Uri.UriSchemeFtp;
    }
}
