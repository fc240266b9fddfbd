/*
 * Sign-in session: each call takes the callback that receives its outcome and returns an
 * ICancellable, and captcha renewal comes from ICaptchaSession.
 */
namespace NorveVia.UI.Core.Shared.Ucp
{
    public interface ISignInSession: ICaptchaSession
    {
        ICancellable SignIn(IUcpSessionCallback callback, UcpLoginData data);

        ICancellable RenewSecretCode(IUcpSessionCallback callback);

        ICancellable SendSecretCode(IUcpSessionCallback callback, UcpLoginData data);

        ICancellable ChangeAuthFactor(IUcpSessionCallback callback, string factor);
    }
}
