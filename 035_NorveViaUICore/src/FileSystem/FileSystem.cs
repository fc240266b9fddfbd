using NorveVia.UI.Core.LongNameIO;

namespace NorveVia.UI.Core.FileSystem
{
    /// <summary>
    /// Provides default file system operations implementation.
    /// </summary>
    public sealed class FileSystem : IFileSystem
    {
        /// <summary>
        /// Determines whether the given path refers to an existing directory on disk.
        /// </summary>
        /// <returns>true if path refers to an existing directory; false if the directory does not exist or an error occurs.</returns>
        /// <param name="directoryPath">The path to test.</param>
        public bool DirectoryExists(string directoryPath)
        {
            // Whitespace or null paths report false instead of throwing, so lookup lists can hold
            // empty entries.
            if (string.IsNullOrWhiteSpace(directoryPath))
                return false;

            return LongPathDirectory.Exists(directoryPath);
        }

        /// <summary>
        /// Determines whether the specified file exists.
        /// </summary>
        /// <returns>True if the caller has the required permissions and path contains the name of an existing file; otherwise, false. This method also returns false if path is null, an invalid path, or a zero-length string. If the caller does not have sufficient permissions to read the specified file, no exception is thrown and the method returns false regardless of the existence of path.</returns>
        /// <param name="filePath">The file path to check for existence.</param>
        public bool FileExists(string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath))
                return false;

            return LongPathFile.Exists(filePath);
        }

        /// <summary>
        /// Reads file contents.
        /// </summary>
        public string ReadAllFile(string path)
        {
            // Unlike the existence checks, this has no guard, so errors from reading propagate.
            return LongPathFile.ReadAllText(path);
        }
    }
}
