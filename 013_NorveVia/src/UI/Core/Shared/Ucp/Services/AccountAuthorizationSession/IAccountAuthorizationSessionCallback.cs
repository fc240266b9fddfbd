/*
 * Declares the callbacks a UI receives while an account authorization session runs: captcha
 * demands, credential and secret-code outcomes, auth-factor changes, account state, and a token
 * when authorization or account creation completes. Session creation and generic session errors
 * come from the two inherited interfaces.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession;

public interface IAccountAuthorizationSessionCallback : 
    ICreateSessionCallback<StartSessionResponse, AccountAuthorizationSessionController>, 
    IAccountAuthorizationSessionErrorCallback
{
    void OnCaptchaRequired(
        UcpCaptchaParameters captchaParameters, 
        UcpResultCode resultCode);
        
    /// <summary>
    /// The session state is an Option here, so credential errors may arrive without a state.
    /// </summary>
    void OnCredentialsError(UcpResultCode errorCode, Option<AuthorizationSessionState> sessionState);

    void OnAccountSelected(AuthorizationSessionState sessionState);

    void OnAuthFactorAccepted(AuthorizationSessionState sessionState);
    void OnWrongSecretCode(AuthorizationSessionState sessionState);

    void OnAuthFactorChanged(AuthorizationSessionState sessionState);
    /// <summary>
    /// Unlike OnAuthFactorChanged, the error carries only a result code and no session state.
    /// </summary>
    void OnAuthFactorChangedError(UcpResultCode resultCode);

    void OnAccountStateReceived(AccountStateResponse accountState);

    void OnAuthorized(AuthenticationToken token);

    void OnAccountCreated(AuthenticationToken token);
}
