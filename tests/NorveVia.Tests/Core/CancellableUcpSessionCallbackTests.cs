using System.Collections.Generic;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Ucp;
using Xunit;

namespace NorveVia.Tests.Core
{
    /// <summary>
    /// A UCP session's callbacks reach the service until the session is reset, which cancels the
    /// wrapper: answers of the old session that arrive later are dropped.
    /// </summary>
    public class CancellableUcpSessionCallbackTests
    {
        private sealed class RecordingCallback : IUcpSessionCallback
        {
            public List<string> Calls { get; } = new List<string>();
            public void SessionCreated(Captcha captcha, ISignInSession session) => Calls.Add("SignInCreated");
            public void SessionCreated(Captcha captcha, ISignUpSession session) => Calls.Add("SignUpCreated");
            public void SessionCreationError(int resultCode) => Calls.Add($"CreationError {resultCode}");
            public void OnCaptchaRenewed(Captcha newCaptcha) => Calls.Add("CaptchaRenewed");
            public void OnCaptchaRenewalError(int error) => Calls.Add($"CaptchaRenewalError {error}");
            public void OnSecredCodeRenewed(SecretCodeParams secretCode) => Calls.Add("SecretCodeRenewed");
            public void OnSecredCodeRenewalError(int error) => Calls.Add($"SecretCodeRenewalError {error}");
            public void OnLoginCompleted() => Calls.Add("LoginCompleted");
            public void OnLoginError(int resultCode) => Calls.Add($"LoginError {resultCode}");
            public void OnAccountCreated() => Calls.Add("AccountCreated");
            public void OnSignupCompleted() => Calls.Add("SignupCompleted");
            public void OnSignupError(int resultCode) => Calls.Add($"SignupError {resultCode}");
            public void OnLogoff(int resultCode) => Calls.Add($"Logoff {resultCode}");
            public void OnSessionError(int resultCode) => Calls.Add($"SessionError {resultCode}");
            public void OnCaptchaError(int resultCode) => Calls.Add($"CaptchaError {resultCode}");
            public void OnCredentialsError(int resultCode) => Calls.Add($"CredentialsError {resultCode}");
            public void OnSecretCodeRequired(SecretCodeParams secretCode) => Calls.Add("SecretCodeRequired");
            public void OnSecredCodeError(int resultCode, Option<SecretCodeParams> secretCode) => Calls.Add($"SecretCodeError {resultCode}");
        }

        [Fact]
        public void CallsAreForwardedUntilCancelAndDroppedAfterIt()
        {
            var service = new RecordingCallback();
            var callback = new CancellableUcpSessionCallback(service);
            ICreateSessionCallback<Captcha, ISignUpSession> signUp = callback;

            callback.OnLoginError(7);
            signUp.SessionCreationError(3);
            callback.OnLoginCompleted();
            callback.Cancel();
            callback.OnLoginError(8);
            signUp.SessionCreationError(4);
            callback.OnSessionError(9);

            Assert.Equal(new[] { "LoginError 7", "CreationError 3", "LoginCompleted" }, service.Calls);
        }
    }
}
