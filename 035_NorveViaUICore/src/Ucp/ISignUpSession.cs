namespace NorveVia.UI.Core.Ucp
{
    public interface ISignUpSession : ICaptchaSession
    {
        ICancellable CreateAccount(IUcpSessionCallback callback, UcpAccountRegistrationData registrationData);
    }
}
