using System.IO;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.Backup
{
    /// <summary>
    /// 040's storage kinds: which are on a drive of this computer (and which drive type the wizard
    /// lists them under) and which are remote.
    /// </summary>
    public class StorageTypeExtensionsTests
    {
        [Theory]
        [InlineData(StorageType.Local, true, false)]
        [InlineData(StorageType.Usb, true, false)]
        [InlineData(StorageType.Network, false, true)]
        [InlineData(StorageType.Ftp, false, true)]
        [InlineData(StorageType.OnlineZennonix, false, true)]
        public void AStorageIsFixedOrRemoteByItsKind(StorageType type, bool isFixed, bool isRemote)
        {
            Assert.Equal(isFixed, type.IsFixedStorage());
            Assert.Equal(isRemote, type.IsRemoteStorage());
        }

        [Fact]
        public void OnlyFixedKindsHaveADriveType()
        {
            Assert.Equal(DriveType.Fixed, StorageType.Local.ToDriveType());
            Assert.Equal(DriveType.Removable, StorageType.Usb.ToDriveType());
            Assert.Throws<UnexpectedValueException>(() => StorageType.Network.ToDriveType());
        }
    }
}
