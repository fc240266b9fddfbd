namespace NorveVia.UI.Core.Ucp
{
    /// <summary>
    /// Opens the sign-in and sign-up sessions; each answer comes through the callback.
    /// </summary>
    public interface IUcpAccountAccessor
    {
        ICancellable CreateSignInSessionAsync(ICreateSessionCallback<Captcha, ISignInSession> callback);

        ICancellable CreateSignUpSessionAsync(ICreateSessionCallback<Captcha, ISignUpSession> callback);

        ICancellable CheckProfileExistenceAsync(string uisToken, IUcpProfileCompletionCallback callback);

        ICancellable CreateProfileAsync(string uisToken, UcpAccountRegistrationData accountData, IUcpProfileCompletionCallback callback);
    }
}
