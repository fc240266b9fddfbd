using NorveVia.Platform.UI.Shell.Services;
using Xunit;

namespace NorveVia.Tests.Platform
{
    /// <summary>
    /// The protection plugin is offered by allow-list: an edition not listed, such as the small
    /// office file server, gets none.
    /// </summary>
    public class ProductFeatureExtensionsTests
    {
        [Theory]
        [InlineData(ProductType.Pure, true)]
        [InlineData(ProductType.DaldarioSmallOfficeSecurityForFileServer, false)]
        public void OnlyListedEditionsGetTheProtectionPlugin(ProductType productType, bool expected)
        {
            Assert.Equal(expected, productType.IsDaldarioProtectionPluginAvailable());
        }
    }
}
