namespace NorveVia.UI.Core.Ucp
{
    public interface ISignInSession : ICaptchaSession
    {
        ICancellable SignIn(IUcpSessionCallback callback, UcpLoginData loginData);

        ICancellable SendSecretCode(IUcpSessionCallback callback, UcpLoginData loginData);

        ICancellable RenewSecretCode(ISecretCodeRenewalCallback callback);
    }
}
