using NorveVia.Kis.UI.WiFiAnalyzer.Models;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// 029's Wi-Fi analyser places a network on the chart at the channel whose centre frequency is
    /// nearest, from below or above; with no channel pegged there is none.
    /// </summary>
    public class ChannelPeggingTests
    {
        private static ChannelPegging Pegs()
        {
            var pegging = new ChannelPegging();
            pegging.AddPeg(1, 2412);
            pegging.AddPeg(6, 2437);
            pegging.AddPeg(11, 2462);
            return pegging;
        }

        [Theory]
        [InlineData(2400u, 1u)]
        [InlineData(2440u, 6u)]
        [InlineData(5000u, 11u)]
        public void TheNearestPeggedChannelIsChosen(uint frequency, uint expected)
        {
            Assert.Equal(expected, Pegs().NearestChannel(frequency));
        }

        [Fact]
        public void ARemovedPegIsNoLongerFoundAndNoPegsGiveNone()
        {
            var pegging = Pegs();
            pegging.RemovePeg(6);

            Assert.Equal(1u, pegging.NearestChannel(2430));
            Assert.Null(pegging[6]);
            Assert.Equal(new uint[] { 1, 11 }, pegging.Channels);
            Assert.Null(new ChannelPegging().NearestChannel(2437));
        }
    }
}
