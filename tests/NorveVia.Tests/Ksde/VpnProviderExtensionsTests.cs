extern alias ksde;

using ksde::NorveVia.Ksde.UI.Extensions;
using ksde::NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.Ksde
{
    /// <summary>
    /// The licence's VPN provider picks the UI's provider mode, which names the version suffix
    /// and whether the SD-WAN screens show.
    /// </summary>
    public class VpnProviderExtensionsTests
    {
        [Theory]
        [InlineData(VpnProvider.Pango, GuiVpnProviderMode.Pango, "", false)]
        [InlineData(VpnProvider.PureVpn, GuiVpnProviderMode.Pure, "-2", false)]
        [InlineData(VpnProvider.SdWanRu, GuiVpnProviderMode.SdWan, "-3", true)]
        [InlineData(VpnProvider.SdWanGlobal, GuiVpnProviderMode.SdWanGlobal, "-4", true)]
        public void LicenceProviderGivesTheModeItsSuffixAndItsSdWanScreens(VpnProvider provider, GuiVpnProviderMode mode, string suffix, bool sdWan)
        {
            var read = provider.ToGuiVpnProvider();

            Assert.Equal(mode, read);
            Assert.Equal(suffix, read.ToVersionModeSuffix());
            Assert.Equal(sdWan, read.IsSdWan());
        }

        [Fact]
        public void ProviderWithoutAModeThrowsAndNoProviderGivesABlankStatistic()
        {
            Assert.Throws<UnexpectedValueException>(() => VpnProvider.Unknown.ToGuiVpnProvider());
            Assert.Equal(string.Empty, ((VpnProvider?)null).ToStatisticsPresentation());
            Assert.Equal("SdWanGlobal", ((VpnProvider?)VpnProvider.SdWanGlobal).ToStatisticsPresentation());
        }
    }
}
