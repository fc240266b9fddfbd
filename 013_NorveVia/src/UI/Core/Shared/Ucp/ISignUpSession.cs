/*
 * A captcha-capable session that creates an account, reporting through IUcpSessionCallback.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

public interface ISignUpSession : ICaptchaSession
{
    ICancellable CreateAccount(IUcpSessionCallback callback, UcpAccountRegistrationData data);
}
