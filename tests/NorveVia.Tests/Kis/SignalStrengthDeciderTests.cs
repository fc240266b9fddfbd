using NorveVia.Kis.UI.WiFiAnalyzer.Models;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// The Wi-Fi analyser grades a network's signal level (dBm) in four bands.
    /// </summary>
    public class SignalStrengthDeciderTests
    {
        [Theory]
        [InlineData(-90, SignalStrength.Unusable)]
        [InlineData(-85, SignalStrength.Unusable)]
        [InlineData(-84, SignalStrength.NotGood)]
        [InlineData(-67, SignalStrength.NotGood)]
        [InlineData(-66, SignalStrength.Okay)]
        [InlineData(-50, SignalStrength.Okay)]
        [InlineData(-49, SignalStrength.VeryGood)]
        public void SignalLevelFallsInItsBand(int level, SignalStrength expected)
        {
            Assert.Equal(expected, SignalStrengthDecider.GetSignalStrength(level));
        }
    }
}
