using System.IO;
using NorveVia.UI.Common.FileSystem;
using Xunit;

namespace NorveVia.Tests.Common
{
    public class FileSystemSecurityTests
    {
        [Fact]
        public void FolderChecksTellAWritableFolderFromAMissingOne()
        {
            var folder = Directory.CreateTempSubdirectory().FullName;
            try
            {
                Assert.Equal(CheckFileSystemSecurityResult.Ok, FileSystemSecurity.CheckWriteAccessToDirectory(folder));
                Assert.Empty(Directory.GetFileSystemEntries(folder));
                Assert.Equal(CheckFileSystemSecurityResult.NotFound, FileSystemSecurity.CheckWriteAccessToDirectory(Path.Combine(folder, "missing")));

                var file = Path.Combine(folder, "free.txt");
                File.WriteAllText(file, "x");
                Assert.False(FileSystemSecurity.IsFileInUse(file));
                Assert.Equal(CheckFileSystemSecurityResult.Ok, FileSystemSecurity.CheckFileSystemEntryCanBeSafelyDeleted(folder));
                Assert.Equal(CheckFileSystemSecurityResult.NotFound, FileSystemSecurity.CheckFileSystemEntryCanBeSafelyDeleted(Path.Combine(folder, "missing")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
