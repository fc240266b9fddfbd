using NorveVia.UI.Core.Shared.ProductDownloadLinks;
using Xunit;

namespace NorveVia.Tests.Ksde
{
    public class ProductDownloadLinksAvailabilityTests
    {
        [Theory]
        [InlineData("UA", UserGroup.UaPlUsers)]
        [InlineData("pl", UserGroup.UaPlUsers)]
        [InlineData("DE", UserGroup.AllUsers)]
        [InlineData(" ", UserGroup.AllUsers)]
        [InlineData(null, UserGroup.AllUsers)]
        public void UaAndPlFormTheirOwnGroupWhateverTheCase(string region, UserGroup expected)
        {
            Assert.Equal(expected, new ProductDownloadLinksAvailability().GetUserGroup(region));
        }

        [Fact]
        public void TheAppleStoreIsHiddenOnlyForTheUaPlGroup()
        {
            var availability = new ProductDownloadLinksAvailability();

            Assert.False(availability.IsAppleStoreAvailable("Ua"));
            Assert.True(availability.IsAppleStoreAvailable("FR"));
        }
    }
}
