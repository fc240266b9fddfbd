using NorveVia.Kis.UI.ParentalControl.Service;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// 029's parental control presets: each preset profile has its own stored settings name; a
    /// custom profile has none.
    /// </summary>
    public class ParentalControlSettingsTests
    {
        [Theory]
        [InlineData(ParentalControlProfileType.Child, ".CHILD")]
        [InlineData(ParentalControlProfileType.Teenager, ".TEENAGER")]
        [InlineData(ParentalControlProfileType.Default, ".DEFAULT")]
        [InlineData(ParentalControlProfileType.OnlyStatistics, ".STATISTICS")]
        [InlineData(ParentalControlProfileType.Custom, "")]
        public void EachPresetHasItsOwnSettingsName(ParentalControlProfileType profile, string expected)
        {
            Assert.Equal(expected, ParentalControlSettings.GetProfileName(profile));
        }
    }
}
