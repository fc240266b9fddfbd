extern alias kart;
using kart::NorveVia.Kart.UI.Registration.Services;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// The registration page's activation outcome: each result names its message, a closed dialog
    /// (no result) is reported as closed manually, and an unknown result throws.
    /// </summary>
    public class ActivationResultMessageTests
    {
        [Theory]
        [InlineData(ActivationResult.WrongActivationCode, "WrongActivationCode")]
        [InlineData(ActivationResult.IncorrectEdition, "ActivationCodeIncorrectEdition")]
        [InlineData(ActivationResult.GeneralError, "ActivationCodeGeneralError")]
        [InlineData(ActivationResult.Success, "CorrectActivationCode")]
        [InlineData(null, "ClosedManually")]
        public void EachOutcomeNamesItsMessage(ActivationResult? result, string message)
        {
            Assert.Equal(message, result.AsRegistrationMessage());
        }

        [Fact]
        public void AnUnknownOutcomeThrows()
        {
            Assert.Throws<UnexpectedValueException>(() => ((ActivationResult?)(ActivationResult)99).AsRegistrationMessage());
        }
    }
}
