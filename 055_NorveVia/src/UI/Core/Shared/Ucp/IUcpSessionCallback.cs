/*
 * One callback for a whole session: it joins session creation for sign-in and sign-up, captcha and
 * secret code renewal and auth factor change, then adds login, sign-up, logoff and error calls.
 * Both ICreateSessionCallback bases declare the same SessionCreationError(int), so one public
 * method serves both, while SessionCreated differs by session type.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.UI.Core.Shared.Ucp
{
    public interface IUcpSessionCallback:
        ICreateSessionCallback<UcpCaptchaParameters, ISignInSession>,
        ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession>,
        ITextImageCaptchaRenewalCallback,
        ISecretCodeRenewalCallback,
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
        void OnSecredCodeError(int resultCode, NorveVia.UI.Framework.Eka.Optional.Option<SecretCodeParams> secretCode);
    }
}
