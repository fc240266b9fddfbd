using NorveVia.Kis.UI.PremiumServices.Helpers;
using Xunit;

namespace NorveVia.Tests.KisShell
{
    /// <summary>
    /// The premium services' input fields: a card number keeps 8 to 19 digits and shows only its
    /// last four, a phone number keeps up to 20 digits behind one leading plus.
    /// </summary>
    public class FeatureInputConverterTests
    {
        [Theory]
        [InlineData(null, null)]
        [InlineData("card: --", "")]
        [InlineData("1234 5678-9012 3456 7890 12", "1234567890123456789")]
        public void ACardNumberKeepsItsFirstNineteenDigits(string input, string expected)
        {
            Assert.Equal(expected, new BankCardInputConverter().Format(input));
        }

        [Fact]
        public void ACardNumberIsMaskedInGroupsOfFourButTheLastFourAndATooShortOneNotAtAll()
        {
            var converter = new BankCardInputConverter();

            Assert.Equal("**** **** **** 5678", converter.Mask("1234567812345678"));
            Assert.Null(converter.Mask("1234567"));
        }

        [Fact]
        public void APhoneNumberGetsOneLeadingPlusAndAtMostTwentyDigits()
        {
            var converter = new PhoneNumberInputConverter();

            Assert.Equal("+79123456789", converter.Format("7 (912) +345-67+89"));
            Assert.Equal("+12345678901234567890", converter.Format("+1234567890 1234567890 12"));
        }

        [Theory]
        [InlineData("+1234", "+1*34")]
        [InlineData("+12345678901", "+1******8901")]
        public void APhoneNumberShowsItsFirstTwoAndLastTwoOrFromTenCharsItsLastFour(string input, string expected)
        {
            Assert.Equal(expected, new PhoneNumberInputConverter().Mask(input));
        }
    }
}
