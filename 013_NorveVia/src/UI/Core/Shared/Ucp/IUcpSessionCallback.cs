/*
 * Gathers everything a UCP sign-in or sign-up flow reports: session creation for both session
 * kinds, auth-factor changes, and login, signup, logoff, captcha and secret-code results. Errors
 * arrive as raw int codes. SessionCreationError has the same signature in both inherited bases, so
 * one implementation serves both session kinds.
 */
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.UI.Core.Shared.Ucp;

public interface IUcpSessionCallback :
    ICreateSessionCallback<UcpCaptchaParameters, ISignInSession>,
    ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession>,
    IChangeAuthFactorCompletedCallback
{
    void OnLoginCompleted();
    void OnLoginError(int resultCode);

    void OnAccountCreated();
    void OnSignupCompleted();
    void OnSignupError(int resultCode);

    void OnLogoff(int resultCode);
    void OnSessionError(int resultCode);
    void OnCaptchaError(int resultCode, UcpCaptchaParameters captchaParameters);
    void OnCredentialsError(int resultCode);
    void OnSecretCodeRequired(SecretCodeParams secretCode);
    void OnSecretCodeRequired2(AuthFactorParams authFactor);
    /// <summary>
    /// Unlike the two OnSecretCodeRequired methods, the secret-code parameters here are optional
    /// and may be empty.
    /// </summary>
    void OnSecredCodeError(
        int resultCode,
        Option<SecretCodeParams> secretCode
    );
}
