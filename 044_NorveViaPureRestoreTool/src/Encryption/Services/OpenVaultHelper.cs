/*
 * Opens an unlocked vault path through the operating system shell, so the shell chooses what
 * handles that path, not this process.
 */
using System.Diagnostics;

namespace NorveVia.Pure.RestoreTool.Encryption.Services
{
    public static class OpenVaultHelper
    {
        public static void OpenVault(string unlockedVaultPath)
        {
            var startInfo = new ProcessStartInfo
            {
                FileName = unlockedVaultPath,
                UseShellExecute = true
            };

            Process.Start(startInfo);
        }
    }
}
