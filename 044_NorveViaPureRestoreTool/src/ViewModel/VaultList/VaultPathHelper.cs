using System.IO;

namespace NorveVia.Pure.RestoreTool.ViewModel.VaultList;

/// <summary>
/// Provides methods for working with vault paths.
/// </summary>
public static class VaultPathHelper
{
    /// <summary>
    /// Gets unique not existing path for vault replacing extension to .vhd.
    /// </summary>
    /// <param name="vaultPath">Path of vault.</param>
    /// <returns>Unique and not existing path for vault.</returns>
    /// <example>
    /// Input file name: C:\Test\Test.encrypted
    /// Output file name: C:\Test\Test.vhd
    /// If in C:\Test folder already exists file Test.vhd, output file name will be changed to C:\Test\Test (0).vhd
    /// and so on until a unique name is found.
    /// </example>
    public static string GetUniqueNonExistingVhdPath(string vaultPath)
    {
        // Example: "C:\Test\Test.encrypted" gives directory "C:\Test" and name "Test".
        var containerDirectory = Path.GetDirectoryName(vaultPath);
        var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(vaultPath);
        int nameIncrement = 0;
        string newVhdPath = Path.ChangeExtension(vaultPath, VaultConstants.VhdExtension);

        // If Test.vhd exists, the loop tries "Test (0).vhd", then "Test (1).vhd", and so on. The
        // counter starts at 0, and each candidate is checked before the counter goes up.
        while (File.Exists(newVhdPath))
        {
            newVhdPath = Path.Combine(containerDirectory, $"{fileNameWithoutExtension} ({nameIncrement}).{VaultConstants.VhdExtension}");
            nameIncrement++;
        }

        // The file can still be created by someone else between this check and its use.
        return newVhdPath;
    }
}
