extern alias ksde;

using ksde::NorveVia.Ksde.UI.OfferPrices.Services;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using Xunit;

namespace NorveVia.Tests.Ksde
{
    public class OfferPricesServiceTests
    {
        [Theory]
        [InlineData("PureVpn", VpnProvider.PureVpn)]
        [InlineData("purevpn", VpnProvider.PureVpn)]
        [InlineData("PANGO", VpnProvider.Pango)]
        [InlineData("sdwanglobal", VpnProvider.SdWanGlobal)]
        [InlineData("NoSuchVpn", null)]
        [InlineData("", null)]
        public void CatalogueTagNamesItsVpnProviderWhateverTheCase(string tag, VpnProvider? expected)
        {
            Assert.Equal(expected, OfferPricesService.ParseVpnProvider(tag));
        }
    }
}
