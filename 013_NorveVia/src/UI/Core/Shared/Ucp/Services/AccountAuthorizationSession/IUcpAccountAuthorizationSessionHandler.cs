/*
 * Declares handler callbacks for the authorization session flow, on top of the base created and
 * error callbacks. Unlike IAccountAuthorizationSessionCallback, it passes controllers for captcha
 * and secret-code challenges, and its credential errors carry no session state.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;

namespace NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession;

public interface IUcpAccountAuthorizationSessionHandler : IUcpSessionBaseCallback
{
    void OnCaptchaRequired(ICaptchaChallengeController captchaChallengeController, UcpResultCode resultCode);

    /// <summary>
    /// The secret-code controller comes as a factory, so the receiver decides when to create it.
    /// </summary>
    void OnAccountSelected(
        AuthorizationSessionState sessionState, 
        Func<ISecretCodeChallengeController> secretCodeChallengeControllerProvider);

    void OnAuthFactorCheck(ISecretCodeChallengeController secretCodeChallengeController, AuthorizationSessionState sessionState);
    /// <summary>
    /// This receives the same controller type as a successful check, together with the current
    /// session state.
    /// </summary>
    void OnAuthFactorCheckError(ISecretCodeChallengeController secretCodeChallengeController, AuthorizationSessionState sessionState);

    void OnCreateAccount();

    void OnAccountStateReceived(AccountStateResponse accountState);

    void OnCredentialsError(UcpResultCode errorCode);
    void OnAuthFactorChangedError(UcpResultCode resultCode);

    void OnAccountCreated(AuthenticationToken token);
    void OnAuthorized(AuthenticationToken token);
}
