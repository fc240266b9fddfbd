using System;
using System.IO;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Platform.Services.Interactivity;

using NorveVia.Pure.RestoreTool.Visuals.Interactivity;
using PathValidationError = NorveVia.Pure.RestoreTool.Visuals.Interactivity.PathValidationError;
using PathValidators = NorveVia.Pure.RestoreTool.Visuals.Interactivity.PathValidators;
namespace NorveVia.Pure.RestoreTool.Encryption.Services
{
    /// <summary>
    /// Валидаторы для валидаций путей, связанных с зашифрованными хранилищами.
    /// </summary>
    public static class VaultPathValidators
    {
        /// <summary>
        /// Максимальная длина имени хранилища.
        /// </summary>
        public const int MaxVaultNameLength = 32;

        /// <summary>
        /// Является ли путем к локальному файлу.
        /// </summary>
        public static Func<string, PathValidationError> IsLocalVaultFile = IsLocalVaultFilePath;

        /// <summary>
        /// Является ли путем к хранилищу.
        /// </summary>
        private static PathValidationError IsLocalVaultFilePath(string path)
        {
            // The locality error is returned as it is, so the caller learns why a non-local path
            // failed before any vault check runs.
            var localValidation = PathValidators.IsLocal(path);
            return localValidation != PathValidationError.None ? localValidation : IsVaultFilePath(path);
        }

        /// <summary>
        /// Является ли путем к хранилищу.
        /// </summary>
        private static PathValidationError IsVaultFilePath(string path)
        {
            // A missing path yields DoesNotExist rather than NotAFile or IncorrectExtension, so existence is
            // checked first.
            if (!FileSystemEntry.Exists(path, out var isDirectory))
            {
                return PathValidationError.DoesNotExist;
            }

            // A directory is rejected even if its name ends with the vault extension.
            if (isDirectory)
            {
                return PathValidationError.NotAFile;
            }

            // The extension check runs only for an existing file and ignores case.
            return string.Equals(Path.GetExtension(path), VaultPathFactory.VaultExtension, StringComparison.InvariantCultureIgnoreCase) ? PathValidationError.None : PathValidationError.IncorrectExtension;
        }
    }
}
