extern alias ksde;
using ksde::NorveVia.Ksde.UI.Balloons;
using ksde::NorveVia.Ksde.UI.Tutorial.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using Xunit;

namespace NorveVia.Tests.Ksde
{
    /// <summary>
    /// 055's small VPN notice rules: which connection-state reasons the "cannot establish a VPN
    /// connection" filter lets through, and the statistics suffix of the tutorial's highlighted
    /// premium feature.
    /// </summary>
    public class VpnNoticeRulesTests
    {
        [Theory]
        [InlineData(ConnectionStateReason.ClientRequest, true)]
        [InlineData(ConnectionStateReason.TrafficLimit, true)]
        [InlineData(ConnectionStateReason.LicenseExpired, true)]
        [InlineData(ConnectionStateReason.NetworkError, false)]
        [InlineData(ConnectionStateReason.RegionIsNotSupported, false)]
        public void OnlyListedReasonsPassTheCannotConnectFilter(ConnectionStateReason reason, bool suitable)
        {
            Assert.Equal(suitable, reason.IsSuitableForFilteringCannotEstablishVpnConnection());
        }

        [Theory]
        [InlineData(HighlightedPremiumFeature.None, "")]
        [InlineData(HighlightedPremiumFeature.KillSwitch, ".KillSwitch")]
        public void HighlightedFeatureNamesTheStatisticsSuffix(HighlightedPremiumFeature feature, string suffix)
        {
            Assert.Equal(suffix, feature.ToStatisticsSuffix());
        }
    }
}
