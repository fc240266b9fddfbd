/*
 * Maps a backup location and its storage type to a path root or FTP host, and builds a default
 * backup location from such a root. Null or empty input and unhandled storage types yield an empty
 * string.
 */
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Core.LongNameIO;

namespace NorveVia.Kis.UI.Backup.Services.Storages;

public static class BackupStorageLocation
{
    public static string GetRootFolder(string location, StorageType storageType)
    {
        if (string.IsNullOrEmpty(location))
        {
            return string.Empty;
        }

        return storageType switch
        {
            StorageType.Usb or StorageType.Local => GetRootFolder(location),
            StorageType.Ftp => new Uri(location).Host,
            _ => string.Empty
        };
    }

    /// <summary>
    /// Strips trailing separators from the path root, so a root such as C:\ becomes C:.
    /// </summary>
    public static string GetRootFolder(string location) => LongPath.GetPathRoot(location).TrimEnd(LongPathDirectory.DirectorySeparatorChars);

    public static string GetDefaultLocation(string rootFolder, StorageType storageType)
    {
        if (string.IsNullOrEmpty(rootFolder))
        {
            return string.Empty;
        }

        return storageType switch
        {
            StorageType.Usb or StorageType.Local => LongPath.Combine(rootFolder, "Backup"),
            StorageType.Ftp => new Uri(rootFolder).AbsoluteUri,
            _ => string.Empty
        };
    }

    public static string NormalizeStoragePath(string path, StorageType type)
        => type == StorageType.Local ? LongPath.TryExpandSubstitutedPath(path) : path;
}
