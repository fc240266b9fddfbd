/*
 * Receives the native result of creating a sign-up session and turns it into UI terms. A non-zero
 * result code goes to SessionCreationError. Otherwise the native session is wrapped in a
 * SignUpSession that also holds the registration-by-token service, and it is delivered with a UI
 * Captcha built from the session params. UcpAccountAccessorProxy calls SignUpSessionCreated itself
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
using ISignUpSession = NorveVia.UI.Core.Ucp.ISignUpSession;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback
{
    public sealed class CreateSignupSessionCompletionCallback : UcpCallbackBase, ICreateSignUpSessionCompletionCallback
    {
        public CreateSignupSessionCompletionCallback(ICreateSessionCallback<Captcha, ISignUpSession> callback, 
			IUcpRegistrationByTokenService registrationByTokenService)
        {
            Guard.ArgumentIsNotNull(callback);
            Guard.ArgumentIsNotNull(registrationByTokenService);

            _callback = callback;
            _registrationByTokenService = registrationByTokenService;
        }
       
        public bool SignUpSessionCreated(int resultCode, SessionParams info, NorveVia.Platform.NativeInterop.Eka.Ucp.ISignUpSession signUpSession)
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
            Guard.ArgumentIsNotNull(signUpSession, nameof(signUpSession));
            // SignUpSession wraps IUcpSignUpSession, so this check is what makes the cast in the
            // SessionCreated call hold.
            Guard.ArgumentIsInstanceOfType<IUcpSignUpSession>(signUpSession, nameof(signUpSession));

            Tracer.TraceInformation($"LoginSessionCreated({resultCode}, {info.ToLogString()}, {signUpSession.GetHashCode()} )");

			// When info has no captcha, a Captcha is still built, from a null property.
			_callback.SessionCreated(new Captcha(info.Captcha?.CaptchaProperty), new SignUpSession((IUcpSignUpSession)signUpSession, _registrationByTokenService));
			return true;
        }

        private readonly ICreateSessionCallback<Captcha, ISignUpSession> _callback;
        private readonly IUcpRegistrationByTokenService _registrationByTokenService;
    }
}
