using System;
using System.IO;
using NorveVia.Pure.RestoreTool.ViewModel.VaultList;
using Xunit;

namespace NorveVia.Tests.Products
{
    /// <summary>
    /// 044's unlocked-vault path: the vault's name with the disk-image extension, numbered from
    /// (0) while that file already exists.
    /// </summary>
    public class VaultPathHelperTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "vaultpath-" + Guid.NewGuid().ToString("N"));

        public VaultPathHelperTests() => Directory.CreateDirectory(_folder);

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void FreeNameIsTakenAsItIs()
        {
            var vault = Path.Combine(_folder, "Docs.kde");

            Assert.Equal(Path.Combine(_folder, "Docs." + VaultConstants.VhdExtension), VaultPathHelper.GetUniqueNonExistingVhdPath(vault));
        }

        [Fact]
        public void ExistingImagesAreSkippedByNumber()
        {
            var vault = Path.Combine(_folder, "Docs.kde");
            File.WriteAllText(Path.Combine(_folder, "Docs." + VaultConstants.VhdExtension), "");
            File.WriteAllText(Path.Combine(_folder, "Docs (0)." + VaultConstants.VhdExtension), "");

            Assert.Equal(Path.Combine(_folder, "Docs (1)." + VaultConstants.VhdExtension), VaultPathHelper.GetUniqueNonExistingVhdPath(vault));
        }
    }
}
