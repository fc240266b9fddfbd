extern alias setupcore;
using setupcore::NorveVia.UI.Core.Localization.Localizers;
using Xunit;

namespace NorveVia.Tests.Setup
{
    /// <summary>
    /// 036's resource-key casing for the setup's enum labels: a key is lower- or upper-cased only for the
    /// option of exactly that name; any other option, combined ones too, keeps the key as built.
    /// </summary>
    public class SetupLocalizationKeyOptionsTests
    {
        [Theory]
        [InlineData(StringLocalizationOptions.KeyToLowercase, "enlabel_reboot")]
        [InlineData(StringLocalizationOptions.KeyToUppercase, "ENLABEL_REBOOT")]
        [InlineData(StringLocalizationOptions.SupportSubscriptionTerm, "EnLabel_Reboot")]
        public void TheKeyIsCasedOnlyForItsOwnOption(StringLocalizationOptions options, string expected)
        {
            var key = "EnLabel_Reboot";

            options.AdjustKey(ref key);

            Assert.Equal(expected, key);
        }
    }
}
