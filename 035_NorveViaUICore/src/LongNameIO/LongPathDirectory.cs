using System.Security;

namespace NorveVia.UI.Core.LongNameIO
{
    /// <summary>
    /// Directory operations on paths of any length (see <see cref="LongPath"/>).
    /// </summary>
    public static class LongPathDirectory
    {
        public static readonly char[] DirectorySeparatorChars = { '\\', '/' };

        /// <summary>
        /// True only for an existing directory; missing paths and files give false.
        /// </summary>
        public static bool Exists(string path)
        {
            return FileSystemEntry.Exists(path, out bool isDirectory) && isDirectory;
        }

        public static bool IsDirectoryPathValid(string path, LongPathValidationFlags flags = LongPathValidationFlags.None)
        {
            return LongPath.IsValid(path, flags);
        }

        /// <summary>
        /// The directory's own name: "C:\a\b\" gives "b"; a root is returned as it is.
        /// </summary>
        public static string GetDirectoryName(string path)
        {
            if (string.IsNullOrEmpty(path))
                return string.Empty;

            var trimmed = LongPath.RemoveTrailingSlash(path);
            if (LongPath.GetPathRoot(trimmed).TrimEnd(DirectorySeparatorChars) == trimmed.TrimEnd(DirectorySeparatorChars))
                return trimmed;

            return trimmed.Substring(trimmed.LastIndexOfAny(DirectorySeparatorChars) + 1);
        }

        public static IEnumerable<string> EnumerateFileSystemEntries(string path)
        {
            return Enumerate(path, "*", (p, m) => Directory.EnumerateFileSystemEntries(p, m), null);
        }

        public static IEnumerable<string> EnumerateDirectories(string path)
        {
            return EnumerateDirectories(path, null);
        }

        /// <summary>
        /// A directory that can't be read is handed to the error handler and gives no entries.
        /// </summary>
        public static IEnumerable<string> EnumerateDirectories(string path, AccessToPathErrorHandler accessToPathErrorHandler)
        {
            return Enumerate(path, "*", (p, m) => Directory.EnumerateDirectories(p, m), accessToPathErrorHandler);
        }

        public static IEnumerable<string> EnumerateFiles(string path, string searchPattern = "*")
        {
            return Enumerate(path, searchPattern, (p, m) => Directory.EnumerateFiles(p, m), null);
        }

        /// <summary>
        /// A directory that can't be read is handed to the error handler and gives no files.
        /// </summary>
        public static IEnumerable<string> EnumerateFiles(string path, AccessToPathErrorHandler accessToPathErrorHandler)
        {
            return Enumerate(path, "*", (p, m) => Directory.EnumerateFiles(p, m), accessToPathErrorHandler);
        }

        /// <summary>
        /// Creates the directory (and its missing parents) and gives it the case sensitivity asked
        /// for; false when either fails.
        /// </summary>
        public static bool TryCreate(string path, bool caseSensitive)
        {
            try
            {
                Directory.CreateDirectory(LongPath.Normalize(path));
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is SecurityException)
            {
                return false;
            }

            return !caseSensitive || NorveVia.UI.Framework.FileSystem.CaseSensitivity.SetFlag(LongPath.Normalize(path), true);
        }

        /// <summary>
        /// Deletes an empty directory.
        /// </summary>
        public static void Delete(string path)
        {
            Directory.Delete(LongPath.Normalize(path));
        }

        private static IEnumerable<string> Enumerate(string path, string searchPattern, Func<string, string, IEnumerable<string>> enumerate, AccessToPathErrorHandler accessToPathErrorHandler)
        {
            Guard.ArgumentIsNotNullOrEmpty(path);

            // Entries keep the form the caller gave: the long prefix is only used for the lookup.
            var normalizedPath = LongPath.Normalize(path);
            var plainPath = LongPath.RemoveTrailingSlash(path);
            IEnumerable<string> entries;
            try
            {
                entries = enumerate(normalizedPath, searchPattern).ToList();
            }
            catch (Exception e) when (accessToPathErrorHandler != null && (e is IOException || e is UnauthorizedAccessException || e is SecurityException))
            {
                accessToPathErrorHandler(path, e.HResult & 0xFFFF);
                yield break;
            }

            foreach (var entry in entries)
                yield return LongPath.Combine(plainPath, entry.Substring(entry.LastIndexOfAny(DirectorySeparatorChars) + 1));
        }
    }
}
