using NorveVia.UI.Platform.Services.Reports;
using Xunit;

namespace NorveVia.Tests.PlatformServices
{
    /// <summary>
    /// The folder a report's "open containing folder" shows for a scanned object: the file before
    /// the first '/' (an object inside an archive names the archive), then its parent.
    /// </summary>
    public class ContainingDirectoryOfScanObjectTests
    {
        [Theory]
        [InlineData(@"C:\dir\file.exe", @"C:\dir")]
        [InlineData(@"C:\dir\archive.zip/inner/file.exe", @"C:\dir")]
        [InlineData(@"\\srv\share\dir\file.exe", @"\\srv\share\dir")]
        public void TheParentOfTheFileBeforeTheFirstSlash(string objectPath, string expected)
        {
            var folder = ContainingDirectoryOfScanObject.GetContainingDirectoryOfScanObject(objectPath);

            Assert.True(folder.HasValue);
            Assert.Equal(expected, folder.Value);
        }

        [Theory]
        [InlineData(" ")]
        [InlineData("/inner/file.exe")]
        [InlineData("file.exe")]
        [InlineData(@"C:\")]
        public void NoFolderForABlankPathAnEmptyFirstPartOrAPathWithoutParent(string objectPath)
        {
            Assert.False(ContainingDirectoryOfScanObject.GetContainingDirectoryOfScanObject(objectPath).HasValue);
        }
    }
}
