using System;
using System.IO;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Platform.Services.Interactivity;

namespace NorveVia.Pure.RestoreTool.Encryption.Services
{
    /// <summary>
    /// Фильтры для валидаций путей, связанных с зашифрованными хранилищами.
    /// </summary>
    public static class VaultPathFilters
    {
        /// <summary>
        /// Является ли путь локальной папкой или хранилищем.
        /// </summary>
        public static Func<string, bool> IsLocalFolderOrVaultFile = IsLocalFolderOrVaultFilePath;

        /// <summary>
        /// Является ли путь к файлу локальной папкой или хранилищем.
        /// </summary>
        private static bool IsLocalFolderOrVaultFilePath(string path)
        {
            // A non-local path is rejected before any file system access, so remote paths are
            // never probed.
            if (!PathFilters.IsLocal(path))
            {
                return false;
            }

            // An existing directory passes on its own; a vault file passes on its extension alone,
            // even if the file does not exist.
            return LongPathDirectory.Exists(path) || IsVaultFilePath(path);
        }

        /// <summary>
        /// Является ли путем к хранилищу.
        /// </summary>
        private static bool IsVaultFilePath(string path)
        {
            // The extension is compared ignoring case, so upper-case and lower-case forms of the
            // vault extension both match.
            return string.Equals(Path.GetExtension(path), VaultPathFactory.VaultExtension, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
