/*
 * Extends ISignUpSession with account creation from a login, a SecureString password, creation
 * parameters, and a captcha type and token. The outcome goes to the completion callback, and a
 * controller is returned.
 */
using System.Security;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp {
    [Interface(Id = 0x9EB3B7EA)]
    public interface IUcpSignUpSession : ISignUpSession {
        IAsyncOperationController CreateAccount(string login, SecureString password, AccountCreationParameters creationParameters, string captchaType, string captchaToken, ITwoFactorAccountCreationCompletionCallback completionCallback);
    }
}
