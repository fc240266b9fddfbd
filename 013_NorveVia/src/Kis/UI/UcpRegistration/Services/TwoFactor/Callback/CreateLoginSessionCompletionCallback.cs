/*
 * Receives the native result of opening a sign-in session and turns it into UI terms. A non-zero
 * result code goes to SessionCreationError. Otherwise the native session is wrapped in a
 * SignInSession that also holds the registration-by-token service, and it is delivered with a UI
 * Captcha built from the session params. UcpAccountAccessorProxy calls SignInSessionCreated itself
 * with null info and session when the native start call fails, which works because the error
 * branch returns before the null guards.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using Captcha = NorveVia.UI.Core.Ucp.Captcha;
using ISignInSession = NorveVia.UI.Core.Ucp.ISignInSession;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback
{
    public sealed class CreateLoginSessionCompletionCallback : UcpCallbackBase, ICreateSignInSessionCompletionCallback
    {
        public CreateLoginSessionCompletionCallback(ICreateSessionCallback<Captcha, ISignInSession> callback, 
			IUcpRegistrationByTokenService registrationByTokenService)
        {
            Guard.ArgumentIsNotNull(callback);
            Guard.ArgumentIsNotNull(registrationByTokenService);

            _callback = callback;
            _registrationByTokenService = registrationByTokenService;
        }
       
        public bool SignInSessionCreated(int resultCode, SessionParams info, NorveVia.Platform.NativeInterop.Eka.Ucp.ISignInSession loginSession)
        {
	        // Null info and session are only acceptable on this branch; every later step needs
	        // both.
	        if (resultCode != 0)
	        {
		        Tracer.TraceWarning($"LoginSessionCreated, resultCode = {resultCode}");
				_callback.SessionCreationError(resultCode);
		        return true;

	        }
			Guard.ArgumentIsNotNull(info, nameof(info));
            Guard.ArgumentIsNotNull(loginSession, nameof(loginSession));
            // SignInSession wraps IUcpSignInSession, so this check is what makes the cast in the
            // SessionCreated call hold.
            Guard.ArgumentIsInstanceOfType<IUcpSignInSession>(loginSession, nameof(loginSession));

            Tracer.TraceInformation($"LoginSessionCreated({resultCode}, {info.ToLogString()}, {loginSession.GetHashCode()})");
    
			// When info has no captcha, a Captcha is still built, from a null property.
			_callback.SessionCreated(new Captcha(info.Captcha?.CaptchaProperty), new SignInSession((IUcpSignInSession)loginSession, _registrationByTokenService));

			return true;
        }

        private readonly ICreateSessionCallback<Captcha, ISignInSession> _callback;
        private readonly IUcpRegistrationByTokenService _registrationByTokenService;
    }
}
