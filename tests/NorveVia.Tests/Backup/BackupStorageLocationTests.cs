using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using Xunit;

namespace NorveVia.Tests.Backup
{
    /// <summary>
    /// A storage's root folder and default location: an FTP storage's are its server and its
    /// address, a storage kind without either has none, and no location gives no root.
    /// </summary>
    public class BackupStorageLocationTests
    {
        [Theory]
        [InlineData("", StorageType.Ftp, "")]
        [InlineData("ftp://nas.example.com/backup", StorageType.Ftp, "nas.example.com")]
        [InlineData(@"\\nas\backup", StorageType.Network, "")]
        public void TheRootFolderOfAnFtpStorageIsItsServer(string location, StorageType type, string expected)
        {
            Assert.Equal(expected, BackupStorageLocation.GetRootFolder(location, type));
        }

        [Theory]
        [InlineData(null, StorageType.Ftp, "")]
        [InlineData("ftp://nas.example.com", StorageType.Ftp, "ftp://nas.example.com/")]
        [InlineData("nas", StorageType.OnlinePure4, "")]
        public void TheDefaultLocationOfAnFtpStorageIsItsAddress(string root, StorageType type, string expected)
        {
            Assert.Equal(expected, BackupStorageLocation.GetDefaultLocation(root, type));
        }
    }
}
