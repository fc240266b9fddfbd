/*
 * Routes native sign-in results to the UI session callback: errors go to OnLoginError and success
 * goes to OnLoginCompleted. Each of the two native two-factor prompts is null-checked, traced,
 * converted to the UI type and forwarded, and then returns true. Receiving user authentication
 * triggers nothing during sign-in. The credentials and the token-registration service are passed
 * to, and held by, the base class.
 */
using NorveVia.Kis.UI.UcpRegistration.Services.AuthenticationFactor;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;
using NorveVia.UI.Framework.Log;
using AuthFactorParams = NorveVia.Platform.NativeInterop.Eka.Ucp.AuthFactorParams;
using SecretCodeParams = NorveVia.Platform.NativeInterop.Eka.Ucp.SecretCodeParams;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback
{
	public sealed class SignInSessionCompletedCallback : BaseSignSessionCompletedCallback, ITwoFactorAccountLoginCompletionCallback
    {
        public SignInSessionCompletedCallback(
            IUcpSessionCallback callback, 
            UcpAccountData credentials, 
            IUcpRegistrationByTokenService registrationByTokenService)
                : base(callback, credentials, registrationByTokenService)
        {
            
        }

        bool ITwoFactorAccountLoginCompletionCallback.OnSecretCodeRequired(SecretCodeParams secretCode)
        {
            Guard.ArgumentIsNotNull(secretCode, nameof(secretCode));
            Tracer.TraceMethodInfo(StructLogger.ToString(secretCode));

            // Convert maps the native SecretCodeParams, aliased above, to the type the UI callback
            // expects.
            Callback.OnSecretCodeRequired(secretCode.Convert());
            return true;
        }

        protected override void OnErrorImpl(int resultCode)
        {
            Callback.OnLoginError(resultCode);
        }

        /// <summary>
        /// Left empty on purpose; the base class calls this hook, but sign-in has nothing to do at
        /// this step.
        /// </summary>
        protected override void OnReceivedUserAuthenticationImpl()
        {
          
        }

        protected override void OnSuccessImpl()
	    {
            Callback.OnLoginCompleted();
        }

        bool ITwoFactorAccountLoginCompletionCallback.OnSecretCodeRequired2(AuthFactorParams authFactor)
        {
            Guard.ArgumentIsNotNull(authFactor, nameof(authFactor));
            Tracer.TraceMethodInfo(StructLogger.ToString(authFactor));

            // Same pattern as OnSecretCodeRequired, but for AuthFactorParams and the callback's
            // second prompt method.
            Callback.OnSecretCodeRequired2(authFactor.Convert());
            return true;
        }
    }
}
