using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;


namespace NorveVia.Kis.UI.Backup.Services.DiskScanner
{
    public sealed class FileSystem : IFileSystem
    {
        /// <summary>
        /// Trace a warning that access to the given path failed.
        /// </summary>
        /// <param name="path">The path which was attempted to access.</param>
        /// <param name="win32ErrorCode">The Win32 error code that was returns as the cause of the error.</param>
        private static void TraceAccessToPathError(string path, int win32ErrorCode)
        {
            // This is passed to the long-path enumerators as their error callback, so access
            // failures are written to the trace log.
            _tracer.TraceWarning($"DiskScanner: Failed access to path \"{path}\" (Win32ErrorCode: {win32ErrorCode})");
        }

        /// <summary>
        /// Получить список имен папок в данной папке
        /// </summary>
        /// <param name="rootDirectoryPath">Полный путь к папке</param>
        public IEnumerable<string> EnumerateDirectories(string rootDirectoryPath)
        {
            Guard.ArgumentIsNotNullOrEmpty(rootDirectoryPath, "rootDirectoryPath must not be null or empty", "rootDirectoryPath");

            // The result is lazy: listing and validation run only as the caller iterates. Invalid
            // paths are logged and skipped. Only folder names are returned, which is what
            // GetOrCreateChild expects.
            return LongPathDirectory
                .EnumerateDirectories(rootDirectoryPath, TraceAccessToPathError)
                .Where(directoryPath =>
                {
                    var isValid = LongPathDirectory.IsDirectoryPathValid(directoryPath, flags: LongPathValidationFlags.None);
                    if (!isValid)
                    {
                        _tracer.TraceInformation($"DiskScanner: Skip directory with invalid path \"{directoryPath}\"");
                    }
                    return isValid;
                })
                .Select(LongPathDirectory.GetDirectoryName);
        }

        /// <summary>
        /// Получить список информации о файлах в данной папке
        /// </summary>
        /// <param name="rootDirectoryPath">Полный путь к папке</param>
        public IEnumerable<FileInfo> EnumerateFiles(string rootDirectoryPath)
        {
            Guard.ArgumentIsNotNullOrEmpty(rootDirectoryPath, "rootDirectoryPath must not be null or empty", "rootDirectoryPath");

            // Also lazy. Each valid path is then read through GetFile, so an unreadable file still
            // appears in the result.
            return LongPathDirectory
                .EnumerateFiles(rootDirectoryPath, TraceAccessToPathError)
                .Where(filePath =>
                {
                    var isValid = LongPathFile.IsPathValid(filePath, LongPathValidationFlags.None);
                    if (!isValid)
                    {
                        _tracer.TraceInformation($"DiskScanner: Skip file with invalid path \"{filePath}\"");
                    }
                    return isValid;
                })
                .Select(GetFile);
        }

        /// <summary>
        /// Получить информацию о файле
        /// </summary>
        /// <param name="filePath">Полный путь к файлу</param>
        public FileInfo GetFile(string filePath)
        {
            Guard.ArgumentIsNotNullOrEmpty(filePath, "filePath must not be null or empty", "filePath");
            // If the basic info cannot be read, the file is still reported, with size 0 and Normal
            // attributes. It is counted and listed for backup but adds nothing to size totals.
            return LongPathFileInfo.TryGetBasicFileInfo(filePath)
                .Lift(basicFileInfo => new FileInfo(basicFileInfo.Name, basicFileInfo.Length, basicFileInfo.Attributes.ToBackupFileAttributes()))
                .UnwrapOrCreate(() =>
                {
                    _tracer.TraceWarning($"Unable to get basic file info for {filePath}. Default settings will be used.");
                    return new FileInfo(LongPathFile.GetFileName(filePath), 0L, BackupFileAttributes.Normal);
                });
        }

        private static readonly ComponentTracer _tracer = ComponentTracer.Get("BackupScanner");
    }
}
