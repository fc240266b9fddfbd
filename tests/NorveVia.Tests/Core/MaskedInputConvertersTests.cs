using NorveVia.UI.Core.MaskedInputConverters;
using Xunit;

namespace NorveVia.Tests.Core
{
    /// <summary>
    /// The input converters behind the masked bank card, phone and e-mail fields: Format keeps the
    /// allowed characters up to the maximum length, Mask hides all but the visible ends.
    /// </summary>
    public class MaskedInputConvertersTests
    {
        [Theory]
        [InlineData("1234-5678 9012 3456", "1234567890123456")]
        [InlineData("123456789012345678901", "1234567890123456789")]
        [InlineData("card", "")]
        [InlineData("", "")]
        [InlineData(null, null)]
        public void BankCard_FormatKeepsAtMostNineteenDigits(string input, string expected)
        {
            Assert.Equal(expected, new BankCardInputConverter().Format(input));
        }

        [Theory]
        [InlineData("1234567890123456", "**** **** **** 3456")]
        [InlineData("12345678", "**** 5678")]
        [InlineData("1234567", null)]
        public void BankCard_MaskGroupsByFourAndShowsTheLastFour(string input, string expected)
        {
            Assert.Equal(expected, new BankCardInputConverter().Mask(input));
        }

        [Theory]
        [InlineData("+7 (912) 345-67-89", "+79123456789")]
        [InlineData("12+34+5", "+12345")]
        [InlineData("1234567890123456789012345", "+12345678901234567890")]
        [InlineData("phone", "")]
        public void PhoneNumber_FormatPutsOnePlusBeforeAtMostTwentyDigits(string input, string expected)
        {
            Assert.Equal(expected, new PhoneNumberInputConverter().Format(input));
        }

        [Theory]
        [InlineData("+79123456789", "+7******6789")]
        [InlineData("+1234567", "+1****67")]
        [InlineData("+123", null)]
        public void PhoneNumber_MaskShowsTheFirstTwoAndTheLastFourOrTwo(string input, string expected)
        {
            Assert.Equal(expected, new PhoneNumberInputConverter().Mask(input));
        }

        [Theory]
        [InlineData("a@b.c", "a@b.c")]
        [InlineData("a@bc", null)]
        public void Email_MaskHidesNothingButWantsFiveCharacters(string input, string expected)
        {
            Assert.Equal(expected, new EmailInputConverter().Mask(input));
        }
    }
}
