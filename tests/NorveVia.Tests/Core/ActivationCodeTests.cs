using NorveVia.UI.Core.Services.Activation;
using Xunit;

namespace NorveVia.Tests.Core
{
    public class ActivationCodeTests
    {
        [Theory]
        [InlineData("ABCDE-FGHIJ-KLMNO-PQRST", "AXXXX-FXXXX-KXXXX-PXXXX")]
        [InlineData("ABCDE--FGHIJ", "AXXXX-FXXXX")]
        [InlineData("ABCDE-FGHI", "")]
        [InlineData("  ", "invalid code")]
        [InlineData(null, "invalid code")]
        public void TracedCodeKeepsTheFirstCharacterOfEachFiveCharacterGroup(string code, string expected)
        {
            Assert.Equal(expected, code.GetMaskedActivationCode());
        }

        [Theory]
        [InlineData("ABCDE-FGHIJ-KLMNO-PQRST", true)]
        [InlineData("ABCDEFGHIJKLMNOPQRST", false)]
        [InlineData("ABCDE-FGHIJ-KLMNO-PQRSTU", false)]
        public void CodeLengthCountsTheDashes(string code, bool expected)
        {
            Assert.Equal(expected, ActivationCodeChecker.IsCodeLengthValid(code));
        }
    }
}
