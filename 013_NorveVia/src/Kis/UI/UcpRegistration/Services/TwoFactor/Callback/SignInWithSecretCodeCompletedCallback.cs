/*
 * Handles the result of sending a secret code during sign-in. A code error is traced as a warning
 * and forwarded with its secret-code parameters converted to the UI type. A generic error goes to
 * the same UI method with no parameters. Success completes the login, and receiving user
 * authentication needs no action.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback
{
	public sealed class SignInWithSecretCodeCompletedCallback : BaseSignSessionCompletedCallback, ISendSecretCodeCallback
    {
        public SignInWithSecretCodeCompletedCallback(
            IUcpSessionCallback callback, 
            UcpAccountData credentials,
            IUcpRegistrationByTokenService registrationByTokenService)
                : base(callback, credentials, registrationByTokenService)
        {
        }

        public bool OnSecretCodeError(int resultCode, SecretCodeErrorParams error)
        {
            Guard.ArgumentIsNotNull(error, nameof(error));

            Tracer.TraceMethodWarning($"{StructLogger.ToString(resultCode)}, {StructLogger.ToString(error)}");

            Callback.OnSecredCodeError(
                resultCode, 
                error.SecretCodeParams.Lift(StructConverter.Convert));

            return true;
        }

        protected override void OnErrorImpl(int resultCode)
        {
            // Reuses the secret-code error path with an empty option, so the UI treats both kinds
            // of failure through one method.
            Callback.OnSecredCodeError(resultCode, Option.None<NorveVia.UI.Core.Shared.Ucp.SecretCodeParams>());
        }

        protected override void OnReceivedUserAuthenticationImpl()
        {
          
        }

        protected override void OnSuccessImpl()
        {
            Callback.OnLoginCompleted();
        }
    }
}
