/*
 * Implements IUcpAccountAccessor on top of the native IAccountAccessor. Each method wraps the UI
 * callback in a native callback adapter, starts the native async call and returns its operation
 * controller as an ICancellable. When the native start call returns a non-zero ResultCode, the
 * failure is sent at once through the same adapter's error path, so the UI callback sees it like a
 * later async failure. Null is returned instead of a cancellable, so callers must allow for null.
 * The session methods hand the registration-by-token service to their adapters so the sessions
 * they build can register by token.
 */
using NorveVia.Kis.UI.Services.Extensions;
using NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Framework.Guards;
using Captcha = NorveVia.UI.Core.Ucp.Captcha;
using ISignInSession = NorveVia.UI.Core.Ucp.ISignInSession;
using ISignUpSession = NorveVia.UI.Core.Ucp.ISignUpSession;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor
{
    public sealed class UcpAccountAccessorProxy : IUcpAccountAccessor
    {
        public UcpAccountAccessorProxy(IAccountAccessor nativeAccessor, IUcpRegistrationByTokenService registrationByTokenService)
        {
	        Guard.ArgumentIsNotNull(nativeAccessor);
	        Guard.ArgumentIsNotNull(registrationByTokenService);

	        _nativeAccessor = nativeAccessor;
	        _registrationByTokenService = registrationByTokenService;
        }

        public ICancellable CreateSignUpSessionAsync(ICreateSessionCallback<Captcha, ISignUpSession> callback)
        {
			// A null callback fails in the adapter's constructor before any native call is made.
			var nativeCallback = new CreateSignupSessionCompletionCallback(callback, _registrationByTokenService);
			ResultCode resultCode = _nativeAccessor.CreateNewAccountByCredentialsAsync(nativeCallback, out var operationController);
			if (resultCode != 0)
			{
				// Null info and session are passed because the adapter's error branch returns
				// before it checks them.
				nativeCallback.SignUpSessionCreated((int)resultCode, null, null);
				return null;
			}
			// The operation controller is only used when the start call succeeded.
			return operationController.ToCancellable();
        }

        public ICancellable CreateSignInSessionAsync(ICreateSessionCallback<Captcha, ISignInSession> callback)
        {
			var nativeCallback = new CreateLoginSessionCompletionCallback(callback, _registrationByTokenService);
			ResultCode resultCode = _nativeAccessor.OpenAccountByTwoFactorAuthorizationAsync(nativeCallback, out var operationController);
			if (resultCode != 0)
			{
				// Null info and session are passed because the adapter's error branch returns
				// before it checks them.
				nativeCallback.SignInSessionCreated((int)resultCode, null, null);
				return null;
			}
			return operationController.ToCancellable();
        }

        public ICancellable CheckProfileExistenceAsync(string uisToken, IUcpProfileCompletionCallback callback)
        {
	        // Only the token is checked here; a null callback fails in the
	        // BaseProfileCompletionCallback constructor.
	        Guard.ArgumentIsNotNull(uisToken);

			var convertedCallback = new CheckProfileExistenceCallback(callback);
			ResultCode resultCode = _nativeAccessor.CheckProfileExistenceAsync(uisToken, convertedCallback, out var operationController);
			if (resultCode != 0)
			{
				// The synchronous failure is traced as a warning and passed to the UI callback's
				// OnError with the same code.
				convertedCallback.OnError((int)resultCode);
				return null;
			}
			return operationController.ToCancellable();
        }

        public ICancellable CreateProfileAsync(string uisToken, UcpAccountRegistrationData accountData, IUcpProfileCompletionCallback callback)
        {
	        Guard.ArgumentIsNotNull(uisToken);
	        Guard.ArgumentIsNotNull(accountData);

	        var nativeCallback = new CreateProfileCallback(callback);
	        // The account data is converted before the native call, so a failed conversion starts
	        // no native operation.
	        AccountCreationParameters accountCreationParameters = accountData.ToAccountCreationParameters();
			ResultCode resultCode = _nativeAccessor.CreateProfileAsync(uisToken, accountCreationParameters, nativeCallback, out var operationController);
			if (resultCode != 0)
			{
				// Same as the other methods: report through the adapter at once and return null,
				// not a cancellable.
				nativeCallback.OnError((int)resultCode);
				return null;
			}
			return operationController.ToCancellable();
        }

        private readonly IAccountAccessor _nativeAccessor;
        private readonly IUcpRegistrationByTokenService _registrationByTokenService;
    }
}
