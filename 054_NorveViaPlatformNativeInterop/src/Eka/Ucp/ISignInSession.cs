/*
 * Sign-in session in which every method starts an asynchronous step and returns an
 * IAsyncOperationController, with each method taking its own callback type. Login takes
 * credentials plus a captcha, given either as a recognized string or as a CaptchaAnswer. The
 * remaining methods send a secret code, renew it, or change the authentication factor, each as a
 * separate asynchronous operation.
 */
using System;
using System.Runtime;
using System.Security;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [Interface(Id = 0xBD762596)]
    public interface ISignInSession : IUnknownInterface, ISessionBase, IDisposable
    {
        IAsyncOperationController LoginAccountAsync(
            Credentials credentials,
            string recognizedCaptcha,
            ITwoFactorAccountLoginCompletionCallback completionCallback);

        IAsyncOperationController LoginAccountAsync2(
            Credentials credentials,
            CaptchaAnswer captchaAnswer,
            ITwoFactorAccountLoginCompletionCallback completionCallback);

        IAsyncOperationController SendSecretCodeAsync(
            string secretCode,
            ISendSecretCodeCallback completionCallback);

        IAsyncOperationController RenewSecretCodeAsync(
            ISecretCodeRenewalCallback2 completionCallback);

        IAsyncOperationController ChangeAuthFactorAsync(
            string factor,
            IChangeAuthFactorCallback completionCallback);
    };
}
