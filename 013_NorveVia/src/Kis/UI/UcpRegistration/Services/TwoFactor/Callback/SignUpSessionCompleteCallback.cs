/*
 * Maps native sign-up session events to the UI callback. An error becomes OnSignupError with its
 * code, receiving user authentication is reported as OnAccountCreated, and overall success raises
 * OnSignupCompleted. The credentials and token-registration service are held by the base class.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback
{
	public sealed class SignUpSessionCompleteCallback : BaseSignSessionCompletedCallback, ITwoFactorAccountCreationCompletionCallback
    {
        public SignUpSessionCompleteCallback(
            IUcpSessionCallback callback, 
            UcpAccountData credentials,
            IUcpRegistrationByTokenService registrationByTokenService)
                : base(callback, credentials, registrationByTokenService)
        {
        }

        protected override void OnErrorImpl(int resultCode)
        {
            Callback.OnSignupError(resultCode);
        }

        protected override void OnReceivedUserAuthenticationImpl()
        {
            Callback.OnAccountCreated();
        }

        protected override void OnSuccessImpl()
        {
            Callback.OnSignupCompleted();
        }
    }
}
