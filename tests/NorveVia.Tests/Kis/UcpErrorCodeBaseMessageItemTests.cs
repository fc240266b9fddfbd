using NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// 029's UCP sign-in chat: the server's answer to a secret code becomes the error the message
    /// shows, any code it does not know shows as a network error, and only success shows none.
    /// </summary>
    public class UcpErrorCodeBaseMessageItemTests
    {
        private sealed class Message : UcpErrorCodeBaseMessageItem
        {
        }

        [Theory]
        [InlineData(UcpResultCode.Success, SecretCodeErrorType.None, false)]
        [InlineData(UcpResultCode.SecretCodeAttemptsExceeded, SecretCodeErrorType.TooManyAttempts, true)]
        [InlineData(UcpResultCode.WrongCaptchaResponse, SecretCodeErrorType.NetworkError, true)]
        public void TheResultCodeSetsTheShownError(UcpResultCode code, SecretCodeErrorType expected, bool hasError)
        {
            var message = new Message();
            message.SetError(UcpResultCode.WrongSecretCode);

            message.SetError(code);

            Assert.Equal(expected, message.Error);
            Assert.Equal(hasError, message.HasError);
        }
    }
}
