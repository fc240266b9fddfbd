using System.Text.Json;
using NorveVia.Kis.UI.OfferPrices.Services;
using NorveVia.Kis.UI.Backup.Services.DiskScanner;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;
using Xunit;

namespace NorveVia.Tests.KisShell
{
    public class KisShellAndBackupTests
    {
        [Theory]
        [InlineData(FileAttributeFlags.FILE_ATTRIBUTE_ARCHIVE, BackupFileAttributes.Normal)]
        [InlineData(FileAttributeFlags.FILE_ATTRIBUTE_HIDDEN | FileAttributeFlags.FILE_ATTRIBUTE_ARCHIVE, BackupFileAttributes.Hidden)]
        [InlineData(FileAttributeFlags.FILE_ATTRIBUTE_SYSTEM, BackupFileAttributes.System)]
        [InlineData(FileAttributeFlags.FILE_ATTRIBUTE_HIDDEN | FileAttributeFlags.FILE_ATTRIBUTE_SYSTEM, BackupFileAttributes.HiddenAndSystem)]
        public void FileAttributesKeepOnlyHiddenAndSystemAndMapBack(FileAttributeFlags flags, BackupFileAttributes expected)
        {
            var backup = flags.ToBackupFileAttributes();

            Assert.Equal(expected, backup);
            Assert.Equal(flags.HasFlag(FileAttributeFlags.FILE_ATTRIBUTE_HIDDEN), backup.IsHidden());
            Assert.Equal(flags.HasFlag(FileAttributeFlags.FILE_ATTRIBUTE_SYSTEM), backup.IsSystem());
            var back = backup.ToFileAttributes();
            Assert.Equal(expected == BackupFileAttributes.Normal ? FileAttributeFlags.FILE_ATTRIBUTE_NORMAL
                : flags & (FileAttributeFlags.FILE_ATTRIBUTE_HIDDEN | FileAttributeFlags.FILE_ATTRIBUTE_SYSTEM), back);
        }

        public sealed class Offer
        {
            public string ProductName { get; set; }
            public decimal Price { get; set; }
        }

        [Fact]
        public void OfferPricesWriteCamelCaseAndReadBack()
        {
            var json = OfferPricesSerializer.Serialize(new Offer { ProductName = "p", Price = 9.5m });

            Assert.Contains("\"productName\":\"p\"", json);
            var read = OfferPricesSerializer.Deserialize<Offer>(json);
            Assert.Equal(("p", 9.5m), (read.ProductName, read.Price));
            Assert.Null(OfferPricesSerializer.Deserialize<Offer>(null));
            Assert.Throws<JsonException>(() => OfferPricesSerializer.Deserialize<Offer>("{"));
        }
    }
}
