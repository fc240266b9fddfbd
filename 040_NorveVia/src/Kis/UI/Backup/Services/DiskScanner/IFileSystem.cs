/*
 * Abstracts listing the directories and files under a root and looking up a single file, so
 * scanning code can run against any implementation.
 */
using System.Collections.Generic;

namespace NorveVia.Kis.UI.Backup.Services.DiskScanner
{
    public interface IFileSystem
    {
        IEnumerable<string> EnumerateDirectories(string rootDirectoryPath);
        IEnumerable<FileInfo> EnumerateFiles(string rootDirectoryPath);
        FileInfo GetFile(string filePath);
    }
}
