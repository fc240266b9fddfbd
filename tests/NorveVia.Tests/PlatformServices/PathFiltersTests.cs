using System.IO;
using NorveVia.UI.Platform.Services.Interactivity;
using Xunit;

namespace NorveVia.Tests.PlatformServices
{
    /// <summary>
    /// The browse dialogs' filters: folders always pass, files by their extension whatever its case.
    /// </summary>
    public class PathFiltersTests
    {
        [Fact]
        public void AFolderPassesEveryExtensionFilter()
        {
            var folder = Path.GetTempPath();

            Assert.True(PathFilters.IsDirectoryOrXmlFile(folder));
            Assert.True(PathFilters.RootCaCertificateDialogFilter(folder));
        }

        [Theory]
        [InlineData("report.XML", true)]
        [InlineData("report.xml.bak", false)]
        [InlineData("report", false)]
        public void AFileNeedsTheExtensionIgnoringCase(string name, bool expected)
        {
            Assert.Equal(expected, PathFilters.IsDirectoryOrXmlFile(Path.Combine(Path.GetTempPath(), "absent", name)));
        }

        [Theory]
        [InlineData("license.key", true)]
        [InlineData("license.akey", false)]
        public void TheKeyFilterTakesOnlyKeyFiles(string name, bool expected)
        {
            Assert.Equal(expected, PathFilters.IsDirectoryOrKeyFile(Path.Combine(Path.GetTempPath(), "absent", name)));
        }

        [Theory]
        [InlineData("root.cer", true)]
        [InlineData("root.CRT", true)]
        [InlineData("root.pem", true)]
        [InlineData("root.der", true)]
        [InlineData("root.p12", false)]
        public void TheRootCertificateFilterTakesTheFourCertificateExtensions(string name, bool expected)
        {
            Assert.Equal(expected, PathFilters.RootCaCertificateDialogFilter(Path.Combine(Path.GetTempPath(), "absent", name)));
        }
    }
}
