using System;
using System.IO;
using NorveVia.UI.Common.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Common.FileSystem
{
    /// <summary>
    /// Checks what the current user may do with files and folders: write into a folder, delete an entry or the
    /// contents of a drive, and whether another process holds a file open.
    /// </summary>
    public static class FileSystemSecurity
    {
        private const int ErrorSharingViolation = 0x20;
        private const int ErrorLockViolation = 0x21;
        private const string SystemVolumeInformationDirectoryName = "System Volume Information";

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.FileSystemSecurity);

        /// <summary>
        /// Writes a temporary file into the folder, which is deleted on close.
        /// </summary>
        public static CheckFileSystemSecurityResult CheckWriteAccessToDirectory(string path)
        {
            Guard.ArgumentIsNotNullOrEmpty(path, paramName: nameof(path));
            if (!Directory.Exists(path))
            {
                return CheckFileSystemSecurityResult.NotFound;
            }

            return Check(path, () =>
            {
                using (File.Create(Path.Combine(path, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose))
                {
                }
            });
        }

        /// <summary>
        /// Whether another handle keeps the file from being opened alone; a file that can't be checked counts as free.
        /// </summary>
        public static bool IsFileInUse(string filePath)
        {
            Guard.ArgumentIsNotNullOrEmpty(filePath, paramName: nameof(filePath));
            return CheckFile(filePath) == CheckFileSystemSecurityResult.InUse;
        }

        /// <summary>
        /// A file may be deleted when it is free and writable; a folder when it is no system folder and each
        /// file under it may be deleted.
        /// </summary>
        public static CheckFileSystemSecurityResult CheckFileSystemEntryCanBeSafelyDeleted(string path)
        {
            Guard.ArgumentIsNotNullOrEmpty(path, paramName: nameof(path));
            if (File.Exists(path))
            {
                return CheckFile(path);
            }

            if (!Directory.Exists(path))
            {
                return CheckFileSystemSecurityResult.NotFound;
            }

            return IsSystemDirectory(path) ? CheckFileSystemSecurityResult.System : CheckDirectoryContents(path);
        }

        /// <summary>
        /// The contents of the system drive may not be deleted; on another drive, every entry but the
        /// system volume information.
        /// </summary>
        public static CheckFileSystemSecurityResult CheckDriveContentsCanBeSafelyDeleted(string drivePath)
        {
            Guard.ArgumentIsNotNullOrEmpty(drivePath, paramName: nameof(drivePath));
            if (!Directory.Exists(drivePath))
            {
                return CheckFileSystemSecurityResult.NotFound;
            }

            var systemRoot = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.Windows));
            if (string.Equals(Path.GetPathRoot(Path.GetFullPath(drivePath)), systemRoot, StringComparison.OrdinalIgnoreCase))
            {
                return CheckFileSystemSecurityResult.System;
            }

            return CheckDirectoryContents(drivePath);
        }

        private static CheckFileSystemSecurityResult CheckDirectoryContents(string directoryPath)
        {
            string[] entries;
            try
            {
                entries = Directory.GetFileSystemEntries(directoryPath);
            }
            catch (Exception ex)
            {
                return ToResult(directoryPath, ex);
            }

            foreach (var entry in entries)
            {
                if (string.Equals(Path.GetFileName(entry), SystemVolumeInformationDirectoryName, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                var result = CheckFileSystemEntryCanBeSafelyDeleted(entry);
                if (result != CheckFileSystemSecurityResult.Ok)
                {
                    return result;
                }
            }

            return CheckFileSystemSecurityResult.Ok;
        }

        private static CheckFileSystemSecurityResult CheckFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return CheckFileSystemSecurityResult.NotFound;
            }

            var access = (File.GetAttributes(filePath) & FileAttributes.ReadOnly) != 0 ? FileAccess.Read : FileAccess.ReadWrite;
            return Check(filePath, () =>
            {
                using (new FileStream(filePath, FileMode.Open, access, FileShare.None))
                {
                }
            });
        }

        private static CheckFileSystemSecurityResult Check(string path, Action probe)
        {
            try
            {
                probe();
                return CheckFileSystemSecurityResult.Ok;
            }
            catch (Exception ex)
            {
                return ToResult(path, ex);
            }
        }

        private static CheckFileSystemSecurityResult ToResult(string path, Exception ex)
        {
            Tracer.TraceWarning($"File system check of \"{path}\" failed: {ex.Message}");
            switch (ex)
            {
                case UnauthorizedAccessException:
                case System.Security.SecurityException:
                    return CheckFileSystemSecurityResult.AccessDenied;
                case FileNotFoundException:
                case DirectoryNotFoundException:
                    return CheckFileSystemSecurityResult.NotFound;
                case IOException io when (io.HResult & 0xFFFF) is ErrorSharingViolation or ErrorLockViolation:
                    return CheckFileSystemSecurityResult.InUse;
                default:
                    return CheckFileSystemSecurityResult.UnknownError;
            }
        }

        private static bool IsSystemDirectory(string path)
        {
            var fullPath = Path.TrimEndingDirectorySeparator(Path.GetFullPath(path));
            foreach (var folder in new[] { Environment.SpecialFolder.Windows, Environment.SpecialFolder.ProgramFiles, Environment.SpecialFolder.ProgramFilesX86, Environment.SpecialFolder.System })
            {
                var systemPath = Environment.GetFolderPath(folder);
                if (!string.IsNullOrEmpty(systemPath) && string.Equals(Path.TrimEndingDirectorySeparator(systemPath), fullPath, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return string.Equals(Path.GetFileName(fullPath), SystemVolumeInformationDirectoryName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
