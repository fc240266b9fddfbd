/*
 * Starts the asynchronous UCP operations. Each one returns an ICancellable and reports through a
 * callback. Sign-up and sign-in sessions arrive with UcpCaptchaParameters, while an account
 * authorization session arrives with a StartSessionResponse and its controller.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession;

namespace NorveVia.UI.Core.Shared.Ucp;

public interface IUcpAccountAccessor
{
    ICancellable CreateSignUpSessionAsync(ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession> callback);
    ICancellable CreateSignInSessionAsync(ICreateSessionCallback<UcpCaptchaParameters, ISignInSession> callback);
    /// <summary>
    /// The two profile calls work from a UIS token and report through IUcpProfileCompletionCallback
    /// rather than a session callback.
    /// </summary>
    ICancellable CheckProfileExistenceAsync(string uisToken, IUcpProfileCompletionCallback callback);
    ICancellable CreateProfileAsync(
        string uisToken,
        UcpAccountRegistrationData accountData,
        IUcpProfileCompletionCallback callback);
    ICancellable CreateAccountAuthorizationSessionAsync(
        ICreateSessionCallback<StartSessionResponse, AccountAuthorizationSessionController> callback);
}
