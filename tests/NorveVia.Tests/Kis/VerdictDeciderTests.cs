using System.Linq;
using NorveVia.Kis.UI.WiFiAnalyzer.Models;
using NorveVia.Kis.UI.WiFiAnalyzer.ViewModel;
using Xunit;

namespace NorveVia.Tests.Kis
{
    public class VerdictDeciderTests
    {
        private static AccessPointViewModel AccessPoint(WifiBand band, uint channel, int rssi, uint overlapping = 0, uint width = 20) =>
            new AccessPointViewModel { WifiBand = band, Channel = channel, Rssi = rssi, Overlapping = overlapping, ChannelWidth = width };

        private static WifiVerdict[] Decide(AccessPointViewModel connected, params AccessPointViewModel[] others) =>
            new VerdictDecider().Decide(connected, others.Append(connected).ToList()).ToArray();

        [Fact]
        public void TheSignalVerdictComesFirstAndTheChannelVerdictSecond()
        {
            Assert.Equal(new[] { WifiVerdict.StrongSignal, WifiVerdict.GoodChannel }, Decide(AccessPoint(WifiBand.Band24, 6, -40)));
            Assert.Equal(new[] { WifiVerdict.AverageSignal, WifiVerdict.GoodChannel }, Decide(AccessPoint(WifiBand.Band24, 6, -60)));
            Assert.Equal(new[] { WifiVerdict.WeakSignal, WifiVerdict.GoodChannel }, Decide(AccessPoint(WifiBand.Band24, 6, -90)));
        }

        [Fact]
        public void OnTheTwoGigahertzBandOverlappingAndCloseNeighboursMakeABadChannel()
        {
            Assert.Equal(WifiVerdict.OverloadedChannel_24, Decide(AccessPoint(WifiBand.Band24, 6, -40, overlapping: 5))[1]);
            Assert.Equal(WifiVerdict.WideWidthChannel, Decide(AccessPoint(WifiBand.Band24, 6, -40, overlapping: 5, width: 40))[1]);
            Assert.Equal(WifiVerdict.StrongNeighbour, Decide(AccessPoint(WifiBand.Band24, 6, -60), AccessPoint(WifiBand.Band24, 6, -75))[1]);
            // A neighbour 20 dB apart or on another channel is no strong neighbour.
            Assert.Equal(WifiVerdict.GoodChannel, Decide(AccessPoint(WifiBand.Band24, 6, -60), AccessPoint(WifiBand.Band24, 6, -80))[1]);
            Assert.Equal(WifiVerdict.GoodChannel, Decide(AccessPoint(WifiBand.Band24, 6, -60), AccessPoint(WifiBand.Band24, 1, -60))[1]);
        }

        [Fact]
        public void OnOtherBandsOnlyOverlappingCounts()
        {
            Assert.Equal(WifiVerdict.GoodChannel, Decide(AccessPoint(WifiBand.Band5, 36, -60), AccessPoint(WifiBand.Band5, 36, -60))[1]);
            Assert.Equal(WifiVerdict.StrongNeighbour, Decide(AccessPoint(WifiBand.Band5, 36, -60, overlapping: 1))[1]);
        }
    }
}
