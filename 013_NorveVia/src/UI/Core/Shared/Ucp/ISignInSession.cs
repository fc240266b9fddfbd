/*
 * A captcha-capable sign-in session covering sign-in, secret-code renewal, secret-code submission
 * and auth-factor change. Every call returns an ICancellable, and all except renewal report
 * through IUcpSessionCallback.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

public interface ISignInSession : ICaptchaSession
{
    ICancellable SignIn(IUcpSessionCallback callback, UcpLoginData data);
    ICancellable RenewSecretCode(ISecretCodeRenewalCompleteCallback callback);
    ICancellable SendSecretCode(IUcpSessionCallback callback, UcpLoginData data);
    ICancellable ChangeAuthFactor(IUcpSessionCallback callback, string factor);
}
