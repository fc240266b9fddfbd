namespace NorveVia.UI.Core.Ucp
{
    /// <summary>
    /// One callback for every step of a sign-in or sign-up session; result codes are raw ints.
    /// </summary>
    public interface IUcpSessionCallback :
        ICreateSessionCallback<Captcha, ISignInSession>,
        ICreateSessionCallback<Captcha, ISignUpSession>,
        ICaptchaRenewalCallback,
        ISecretCodeRenewalCallback
    {
        void OnLoginCompleted();

        void OnLoginError(int resultCode);

        void OnAccountCreated();

        void OnSignupCompleted();

        void OnSignupError(int resultCode);

        void OnLogoff(int resultCode);

        void OnSessionError(int resultCode);

        void OnCaptchaError(int resultCode);

        void OnCredentialsError(int resultCode);

        void OnSecretCodeRequired(SecretCodeParams secretCode);

        void OnSecredCodeError(int resultCode, Option<SecretCodeParams> secretCode);
    }
}
