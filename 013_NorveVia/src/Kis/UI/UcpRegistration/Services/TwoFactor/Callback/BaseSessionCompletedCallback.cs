/*
 * Base for native session callbacks that turn a successful authentication into token registration.
 * OnSuccess checks the authentication and its UisToken and lets the subclass react through
 * OnReceivedUserAuthenticationImpl. It then registers the stored login with that token.
 * OnSuccessImpl runs only when registration succeeds, and a registration error goes to
 * Callback.OnSessionError. A plain error goes to the subclass's OnErrorImpl, while captcha and
 * credentials errors go straight to Callback with only the result code. Every handler returns
 * true.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback
{
    public abstract class BaseSessionCompletedCallback: UcpCallbackBase
    {
	    protected BaseSessionCompletedCallback(IUcpSessionCallback callback, UcpAccountData credentials, IUcpRegistrationByTokenService registrationByTokenService)
	    {
		    Guard.ArgumentIsNotNull(callback);
		    Guard.ArgumentIsNotNull(credentials);
		    Guard.ArgumentIsNotNull(registrationByTokenService);

		    // Only the login is kept from the credentials, and it is the account id sent with the
		    // token.
		    _accountId = credentials.Login;
		    _registrationByTokenService = registrationByTokenService;

		    Callback = callback;
	    }

        public bool OnSuccess(UserAuthentication authentication)
        {
            Guard.ArgumentIsNotNull(authentication, nameof(authentication));
            Guard.ArgumentIsNotNullOrEmpty(authentication.UisToken, $"{nameof(authentication)}.{nameof(authentication.UisToken)}");

            TraceInfo($".{nameof(OnSuccess)}({authentication.ToString()})");

			// This runs before registration starts, so the subclass hears of the authentication
			// even if registration later fails.
			this.OnReceivedUserAuthenticationImpl();

			// A registration error goes to Callback.OnSessionError, not to OnErrorImpl, so
			// subclasses never see it.
			CancellableUcpRegistrationByTokenCallback callback = new CancellableUcpRegistrationByTokenCallback(OnSuccessImpl, errorCode => this.Callback.OnSessionError(errorCode));

			this._registrationByTokenService.Register(_accountId, authentication.UisToken, callback);

			return true;
        }

        public bool OnError(int resultCode)
        {
            TraceInfo($".{nameof(OnError)}({resultCode.ToString()})");
			this.OnErrorImpl(resultCode);
            return true;
        }

		public bool OnCaptchaError(int resultCode, CaptchaErrorParams error)
		{
			TraceInfo($".{nameof(OnCaptchaError)}({resultCode.ToString()}, {error.ToLogString()})");
			this.Callback.OnCaptchaError(resultCode);
			return true;
		}

		public bool OnCredentialsError(int resultCode, CredentialsErrorParams error)
		{
			TraceInfo($".{nameof(OnCredentialsError)}({resultCode.ToString()}, {error.ToLogString()})");
			this.Callback.OnCredentialsError(resultCode);
			return true;
		}

        /// <summary>
        /// Does nothing; the waiting state is not passed on to Callback.
        /// </summary>
        public void OnWaitingForConnected()
        {
        }

	    protected abstract void OnErrorImpl(int resultCode);
		protected abstract void OnReceivedUserAuthenticationImpl();
		protected abstract void OnSuccessImpl();

	    /// <summary>
	    /// Exposed so that subclasses can report through the same UI callback inside their Impl
	    /// methods.
	    /// </summary>
	    protected IUcpSessionCallback Callback { get; }

	    private readonly string _accountId;
	    private readonly IUcpRegistrationByTokenService _registrationByTokenService;
    }
}
