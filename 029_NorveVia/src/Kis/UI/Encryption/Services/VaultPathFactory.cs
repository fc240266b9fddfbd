using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Encryption.Services
{
    /// <summary>
    /// Builds the path of a vault file from its folder and its name: both trimmed of leading and
    /// trailing spaces and dots, the name given the vault extension. Whether the file exists is
    /// left to the callers.
    /// </summary>
    public static class VaultPathFactory
    {
        public static readonly string VaultExtension = ".kde";

        private static readonly char[] TrimChars = { ' ', '.' };

        public static string CreateVaultPath(string vaultDirectoryPath, string vaultName)
        {
            var isSuccess = TryCreateVaultPath(vaultDirectoryPath, vaultName, out var vaultPath);
            Guard.Assert(isSuccess);
            return vaultPath;
        }

        /// <summary>
        /// Fails when the folder or the name is blank after trimming, or the joined path is not a
        /// valid path.
        /// </summary>
        public static bool TryCreateVaultPath(string vaultDirectoryPath, string vaultName, out string vaultPath)
        {
            var directory = Trim(vaultDirectoryPath);
            var name = Trim(vaultName);
            if (LongPathFile.IsPathValid(directory, LongPathValidationFlags.ExistingAndNotEmpty) && name.Length > 0)
            {
                vaultPath = LongPath.Combine(directory, name + VaultExtension);
                if (LongPathFile.IsPathValid(vaultPath, LongPathValidationFlags.ExistingAndNotEmpty))
                {
                    return true;
                }
            }

            vaultPath = null;
            return false;
        }

        public static string Trim(string path)
        {
            return path.Trim(TrimChars);
        }
    }
}
