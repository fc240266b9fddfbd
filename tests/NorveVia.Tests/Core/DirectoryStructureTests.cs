using NorveVia.UI.Core.Localization.Engine;
using Xunit;

namespace NorveVia.Tests.Core
{
    /// <summary>
    /// Where localization files are looked up: the culture falls back one chunk at a time after
    /// the brand chunk, and each culture level tries product/theme, product, theme, then itself.
    /// </summary>
    public class DirectoryStructureTests
    {
        [Fact]
        public void TheCultureLookupDropsTheBrandFirstThenEachCultureChunk_SkippingBlankChunks()
        {
            Assert.Equal(new[] { "en-us-acme", "en-us", "en" }, DirectoryStructure.GetCultureLookupList("en--US-", "Acme"));
        }

        [Fact]
        public void EachCultureLevelTriesProductAndThemeBeforeTheCultureFolder()
        {
            var structure = new DirectoryStructure("root", "en-us", string.Empty, "KIS", "Dark");

            Assert.Equal(new[]
            {
                @"root\en-us\kis\dark", @"root\en-us\kis", @"root\en-us\dark", @"root\en-us",
                @"root\en\kis\dark", @"root\en\kis", @"root\en\dark", @"root\en",
            }, structure.RootDirectoryPathLookupList);
            Assert.Equal(@"root\en-us\kis\dark", structure.RootDirectoryPathWithoutFallback);
            Assert.Equal(new[] { @"root\en-us\locs\main.xml", @"root\en\locs\main.xml" },
                new DirectoryStructure("root", "en-us").GetTextFilePathLookupList("main.xml"));
        }
    }
}
