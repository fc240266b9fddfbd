/*
 * Builds a vault file path by joining a directory with a vault name plus the .kde extension. Both
 * the directory and the combined path must pass long-path validation as existing and not empty.
 */
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.Encryption.Services
{
    public static class VaultPathFactory
    {
        public static readonly string VaultExtension = ".kde";

        private static readonly char[] TrimChars = { ' ', '.' };

        public static string CreateVaultPath(string vaultDirectoryPath, string vaultName)
        {
            // Only this method trims, and TryCreateVaultPath uses its arguments as given. For
            // example, " backups." and "my vault." become "backups" and "my vault" before they are
            // joined.
            var isSuccess = TryCreateVaultPath(Trim(vaultDirectoryPath), Trim(vaultName), out var createPath);
            Guard.Assert(isSuccess);
            return createPath;
        }

        public static bool TryCreateVaultPath(string vaultDirectoryPath, string vaultName, out string createPath)
        {
            if (LongPathFile.IsPathValid(vaultDirectoryPath, LongPathValidationFlags.ExistingAndNotEmpty))
            {
                createPath = LongPath.Combine(vaultDirectoryPath, vaultName + VaultExtension);
                if (LongPathFile.IsPathValid(createPath, LongPathValidationFlags.ExistingAndNotEmpty))
                {
                    return true;
                }
            }

            // Failure of either validation leaves createPath null.
            createPath = null;
            return false;
        }

        public static string Trim(string path)
        {
            // Strips spaces and dots from both ends only; inner ones stay.
            return path.Trim(TrimChars);
        }
    }
}
