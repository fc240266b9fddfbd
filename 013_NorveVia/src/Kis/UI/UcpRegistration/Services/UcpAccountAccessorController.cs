/*
 * Adapts the native account accessor to UI-level callbacks for sign-up, sign-in, profile existence
 * checks, profile creation and account existence checkers. Each async method wraps the UI callback
 * in a native callback and starts the native operation. On sOk it returns a cancellable built from
 * the native async controller. On any other result it reports the failure through the same
 * callback before returning null, so callers always hear back once, either now or later.
 */
using System;
using NorveVia.Kis.UI.UcpRegistration.Services.AccountExistence;
using NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor;
using NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Extensions;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession;
using NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using CheckProfileExistenceCallback = NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback.CheckProfileExistenceCallback;
using CreateProfileCallback = NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback.CreateProfileCallback;
using ICancellable = NorveVia.UI.Core.Shared.Ucp.ICancellable;
using ISignInSession = NorveVia.UI.Core.Shared.Ucp.ISignInSession;
using ISignUpSession = NorveVia.UI.Core.Shared.Ucp.ISignUpSession;
using IUcpProfileCompletionCallback = NorveVia.UI.Core.Shared.Ucp.IUcpProfileCompletionCallback;
using UcpAccountRegistrationData = NorveVia.UI.Core.Shared.Ucp.UcpAccountRegistrationData;

namespace NorveVia.Kis.UI.UcpRegistration.Services
{
	public sealed class UcpAccountAccessorController : UcpAccountAccessorControllerBase, IUcpAccountAccessorWithAccountExistenceChecker
	{
		private readonly IUcpRegistrationByTokenService _registrationByTokenService;
		private readonly IUcpResultCode<UcpResultCode> _ucpResultCodeConverter;

		public UcpAccountAccessorController(IAccountAccessor nativeAccessor, IUcpResultCode<UcpResultCode> ucpResultCodeConverter,
			IUcpRegistrationByTokenService registrationByTokenService, Func<IAccountAuthorizationSession,AccountAuthorizationSessionController> accountAuthorizationSessionControllerFactory)
		:base(nativeAccessor, accountAuthorizationSessionControllerFactory, ComponentTracer.Get("UcpRegistrationChat", nameof(UcpAccountAccessorController)))
		{
			_ucpResultCodeConverter = Guard.EnsureArgumentIsNotNull(ucpResultCodeConverter, nameof(ucpResultCodeConverter));
			_registrationByTokenService = Guard.EnsureArgumentIsNotNull(registrationByTokenService, nameof(registrationByTokenService));;
		}
		
		public override ICancellable CreateSignUpSessionAsync(
			NorveVia.UI.Core.Shared.Ucp.ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession> callback)
		{
			Tracer.TraceInformation("CreateSignUpSessionAsync");
			// The native callback converts native result codes with the converter and has access
			// to the token registration service.
			var nativeCallback = new CreateSignUpSessionCompletionCallback(callback, _ucpResultCodeConverter, _registrationByTokenService);
			var result = _nativeAccountAccessor.CreateNewAccountByCredentialsAsync(nativeCallback, out var asyncController);
			if (result == global::NorveVia.Platform.NativeInterop.Eka.ResultCode.sOk)
			{
				return asyncController.ToCancellable();
			}
			// Start failure is reported as a session-created call with the failed code and no
			// session data, so the UI sees it the same way as an asynchronous failure.
			nativeCallback.SignUpSessionCreated((int)result, null, null);
			// Null tells the caller there is nothing to cancel, because the result was already
			// delivered.
			return null;
		}

		public override ICancellable CreateSignInSessionAsync(
			NorveVia.UI.Core.Shared.Ucp.ICreateSessionCallback<UcpCaptchaParameters, ISignInSession> callback)
		{
			Tracer.TraceInformation("CreateSignInSessionAsync");
			var nativeCallback = new CreateSignInSessionCompletionCallback(callback, _registrationByTokenService,
				_ucpResultCodeConverter);
			var result = _nativeAccountAccessor.OpenAccountByTwoFactorAuthorizationAsync(nativeCallback, out var asyncController);
			if (result == global::NorveVia.Platform.NativeInterop.Eka.ResultCode.sOk)
			{
				return asyncController.ToCancellable();
			}
			// A start failure is delivered through the same path as an asynchronous sign-in
			// result.
			nativeCallback.SignInSessionCreated((int)result, null,  null);
			return null;
		}

		public override ICancellable CheckProfileExistenceAsync(string uisToken,
			IUcpProfileCompletionCallback callback)
		{
			Guard.ArgumentIsNotNull(uisToken);
			var nativeCallback = new CheckProfileExistenceCallback(callback);
			var result = _nativeAccountAccessor.CheckProfileExistenceAsync(uisToken, nativeCallback, out var asyncController);
			if (result == global::NorveVia.Platform.NativeInterop.Eka.ResultCode.sOk)
			{
				return asyncController.ToCancellable();
			}
			// The error is delivered synchronously, before the method returns null.
			nativeCallback.OnError((int)result);
			return null;
		}

		public override ICancellable CreateProfileAsync(string uisToken, UcpAccountRegistrationData accountData,
			IUcpProfileCompletionCallback callback)
		{
			Guard.ArgumentIsNotNull(uisToken);
			Guard.ArgumentIsNotNull(accountData);
			var nativeCallback = new CreateProfileCallback(callback);
			// The UI registration data is converted to native account-creation parameters before
			// the call.
			var parameters = StructConverter.ToAccountCreationParameters(accountData);
			var result = _nativeAccountAccessor.CreateProfileAsync(uisToken, parameters, nativeCallback, out var asyncController);
			if (result == global::NorveVia.Platform.NativeInterop.Eka.ResultCode.sOk)
			{
				return asyncController.ToCancellable();
			}
			nativeCallback.OnError((int)result);
			return null;
		}
		
		public NorveVia.Platform.NativeInterop.Eka.ResultCode MakeAccountChecker(string email,
			out AccountExistence.IUcpAccountExistenceChecker accountExistenceChecker)
		{
			Guard.ArgumentIsNotNullOrWhiteSpace(email);
			// The email is traced in its sensitive-trace form rather than verbatim.
			Tracer.TraceInformation($"Make account checker for '{SharedStringExtensions.ToSensitiveTracesRepresentation(email)}'");
			// The native result code is returned as is, so callers can check sOk before using the
			// out checker.
			var resultCode = _nativeAccountAccessor.CreateAccountExistenceChecker(email, out var checker);
			if (resultCode != NorveVia.Platform.NativeInterop.Eka.ResultCode.sOk)
			{
				Tracer.TraceError($"Failed to create AccountExistenceChecker with result = '{resultCode}'");
				accountExistenceChecker = null;
				return resultCode;
			}

			// The checker returned by the native side must be the native UCP checker type, which
			// the session wrapper needs.
			var uisChecker = Guard.EnsureIsInstanceOfType<NorveVia.Platform.NativeInterop.Eka.Ucp.IUcpAccountExistenceChecker>(checker);
			accountExistenceChecker = new AccountExistenceCheckerSession(uisChecker, _ucpResultCodeConverter);
			return resultCode;
		}
	}
}
