/*
 * Sign-up session that creates an account, reporting through the callback.
 */
namespace NorveVia.UI.Core.Shared.Ucp
{
    public interface ISignUpSession : ICaptchaSession
    {
        ICancellable CreateAccount(IUcpSessionCallback callback, UcpAccountRegistrationData data);
    }
}
