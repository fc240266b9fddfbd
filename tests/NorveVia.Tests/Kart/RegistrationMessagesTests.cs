extern alias kart;
using kart::NorveVia.Kart.UI.Common.Enums;
using kart::NorveVia.Kart.UI.Registration.Services.Statistic;
using Xunit;

namespace NorveVia.Tests.Kart
{
    public class RegistrationMessagesTests
    {
        [Theory]
        [InlineData(RegistrationMessages.Navigation, EkaResultCode.EkaNoError)]
        [InlineData(RegistrationMessages.FormSubmitFailed, EkaResultCode.EkaDaldarioId_RegistrationFailed)]
        [InlineData(RegistrationMessages.ActivationCodeIncorrectEdition, EkaResultCode.EkaAk20ApplyActivationCodeIncorrectEdition)]
        [InlineData(RegistrationMessages.WrongActivationCode, EkaResultCode.EkaAk20ApplyActivationCodeWrongSignature)]
        [InlineData("navigation", EkaResultCode.EkaFailure)]
        public void EachMessageSendsItsErrorCode(string message, EkaResultCode code)
        {
            Assert.Equal((int)code, RegistrationMessages.GetRegistrationStatisticsErrorCode(message));
        }
    }
}
