/*
 * Sign-up session with two ways to start account creation. Both return an
 * IAsyncOperationController and take credentials, AccountCreationParameters and a two-factor
 * creation callback. CreateAccountAsync passes the captcha as a recognized string and
 * CreateAccountAsync2 passes it as a CaptchaAnswer, with nothing else differing.
 */
using System;
using System.Runtime;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [Interface(Id = 0x9EB3B7EA)]
    public interface ISignUpSession : IUnknownInterface, ISessionBase, IDisposable
    {
        IAsyncOperationController CreateAccountAsync(
            Credentials credentials,
            AccountCreationParameters creationParameters,
            string recognizedCaptcha,
            ITwoFactorAccountCreationCompletionCallback completionCallback);

        IAsyncOperationController CreateAccountAsync2(
            Credentials credentials,
            AccountCreationParameters creationParameters,
            CaptchaAnswer captchaAnswer,
            ITwoFactorAccountCreationCompletionCallback completionCallback);
    };
}
