using NorveVia.Kis.UI.Backup.Services.DiskScanner;
using Xunit;

namespace NorveVia.Tests.Backup
{
    /// <summary>
    /// The backup wizard's file totals: a total keeps its signed size through removals and sums,
    /// and only reading it shows a negative size as none.
    /// </summary>
    public class FilesDataTests
    {
        [Fact]
        public void ANegativeSizeReadsAsNoneButStillCountsInASum()
        {
            var removed = new FilesData();
            removed.AddFile(10);
            removed.DeleteFile(15);
            var added = new FilesData();
            added.AddFile(20);

            var sum = removed + added;

            Assert.Equal((0ul, 0ul), (removed.FilesCount, removed.TotalFilesSize));
            Assert.Equal((1ul, 15ul), (sum.FilesCount, sum.TotalFilesSize));
        }
    }
}
