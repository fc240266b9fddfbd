using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.Backup
{
    /// <summary>
    /// The storage wizard's path check: online storages need no path, an FTP storage takes an
    /// ftp:// address, and a network storage takes a share on another machine.
    /// </summary>
    public class StoragePathValidatorTests
    {
        [Theory]
        [InlineData(StorageType.OnlinePure4, "", true)]
        [InlineData(StorageType.Ftp, "ftp://backup.example.com/store", true)]
        [InlineData(StorageType.Network, @"\\nas\backup", true)]
        [InlineData(StorageType.Network, @"\\localhost\backup", false)]
        [InlineData(StorageType.Network, @"\\127.0.0.1\backup", false)]
        [InlineData(StorageType.Network, @"\\nas\backup\", false)]
        [InlineData(StorageType.Local, "", false)]
        public void StoragePathIsCheckedByTheStoragesKind(StorageType type, string path, bool expected)
        {
            Assert.Equal(expected, StoragePathValidator.IsValid(type, path));
        }

        [Fact]
        public void FtpStorageWithoutAnFtpAddressIsNoKnownKind()
        {
            Assert.Throws<UnexpectedValueException>(() => StoragePathValidator.IsValid(StorageType.Ftp, @"\\nas\backup"));
        }
    }
}
