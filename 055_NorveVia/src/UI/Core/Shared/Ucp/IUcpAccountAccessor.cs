/*
 * Asynchronous account access: sign-up and sign-in sessions come back through
 * ICreateSessionCallback, profile checks and creation take a uisToken and report to
 * IUcpProfileCompletionCallback, and each call returns an ICancellable.
 */
using NorveVia.UI.Core.Shared.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp
{
    public interface IUcpAccountAccessor
    {
        ICancellable CreateSignUpSessionAsync(ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession> callback);

        ICancellable CreateSignInSessionAsync(ICreateSessionCallback<UcpCaptchaParameters, ISignInSession> callback);

        ICancellable CheckProfileExistenceAsync(string uisToken, IUcpProfileCompletionCallback callback);

        ICancellable CreateProfileAsync(string uisToken, UcpAccountRegistrationData accountData, IUcpProfileCompletionCallback callback);
    }
}
