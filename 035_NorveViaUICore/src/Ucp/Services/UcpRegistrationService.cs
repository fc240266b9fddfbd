/*
 * Drives a sign-up session that creates an account from UcpAccountRegistrationData. SignUp and
 * SendCaptcha send the data through DoWithSession. OnSignupError sorts failures into data errors
 * reported as credential errors, captcha renewal, or a session error that resets the service.
 * Success notifications carry AccountData back to the user on the UI thread. Only sign-up
 * callbacks are handled; every sign-in and secret-code callback throws NotSupportedException.
 */
using System;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Ucp.Services {
	public class UcpRegistrationService<TResultCode> : UcpCaptchaSessionService<IUcpRegistrationSessionCallback<TResultCode>, UcpAccountRegistrationData, ISignUpSession, TResultCode> where TResultCode : struct {
		private readonly IUcpAccountAccessor _accountAccessor;
		private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UcpCallbacks);

		private readonly IUcpResultCode<TResultCode> _resultCode;

		public UcpRegistrationService(IUcpRegistrationSessionCallback<TResultCode> userCallback, IUcpAccountAccessor accountAccessor, IUcpResultCode<TResultCode> resultCode) : base(userCallback, resultCode) {
			Guard.ArgumentIsNotNull(userCallback, nameof(userCallback));
			Guard.ArgumentIsNotNull(resultCode, nameof(resultCode));
			_accountAccessor = accountAccessor;
			_resultCode = resultCode;

			AccountData = new UcpAccountRegistrationData();
			Reset();
		}

		public void SignUp(UcpAccountRegistrationData registrationData) {
			AccountData = registrationData;
			DoWithSession(session => {
				// Shows the held captcha once instead of creating the account, when the flag is
				// set, no answer was typed and captcha data exists.
				if (ShouldShowSessionCaptcha && String.IsNullOrWhiteSpace(registrationData.RecognizedCaptcha) && Captcha.Data.HasValue) {
					ShouldShowSessionCaptcha = false;
					OnCaptchaRenewed(Captcha);
				} else {
					session.CreateAccount(Callback, registrationData);
				}
			});
		}

		public void RetrySignUp() {
			// Re-sends the whole stored registration, captcha check included.
			SignUp(AccountData);
		}

		public void SetCorporateAccount(Boolean isCorporate = true) {
			// Changes the stored data only; it takes effect at the next SignUp or SendCaptcha.
			AccountData.IsCorporateAccount = isCorporate;
		}

		public void SendCaptcha(String recognized) {
			DoWithSession(session => {
				AccountData.RecognizedCaptcha = recognized;
				// The typed captcha goes with the full registration data in a new account-creation
				// call.
				LastAsyncOperation = session.CreateAccount(Callback, AccountData);
			});
		}

		public override void OnAccountCreated() {
			DoAfterSessionCreated(() => UserCallback.OnAccountCreated(AccountData));
		}

		public override void OnSignupCompleted() {
			DoAfterSessionCreated(() => UserCallback.OnRegistrationCompleted(AccountData));
		}

		public override void OnSignupError(Int32 resultCode) {
			ErrorCode = _resultCode.Cast(resultCode);
			// These four codes mean the user's data was refused, so they go through the credential
			// path, which also clears the typed captcha.
			if (_resultCode.Equals(resultCode, _resultCode.EmailAlreadyExist)
				|| _resultCode.Equals(resultCode, _resultCode.PasswordBlacklisted)
				|| _resultCode.Equals(resultCode, _resultCode.PasswordNotStrong)
				|| _resultCode.Equals(resultCode, _resultCode.InvalidRegistrationData)
			) {
				OnCredentialsError(resultCode);
			} else if (_resultCode.Equals(resultCode, _resultCode.CaptchaRequried)) {
				// ErrorCode is CaptchaRequried here, so the renewed captcha is shown with Success.
				RenewCaptcha();
			} else if (_resultCode.Equals(resultCode, _resultCode.WrongCaptchaResponse)) {
				OnCaptchaError(resultCode);
			} else {
				// Any other code resets the service, so the next SignUp creates a new session.
				OnSessionError(resultCode);
			}
		}

		public override void OnCredentialsError(Int32 resultCode) {
			DoAfterSessionCreated(() => {
				base.OnCredentialsError(resultCode);
				ErrorCode = _resultCode.Cast(resultCode);
				UserCallback.OnCredentialsError(ErrorCode);
			});
		}

		/// <summary>
		/// Only sign-up sessions belong here. The sign-in overload below throws
		/// NotSupportedException.
		/// </summary>
		public override void SessionCreated(Captcha captcha, ISignUpSession session) => OnSessionCreated(captcha, session);

		public override void SessionCreated(Captcha captcha, ISignInSession session) => throw new NotSupportedException();
		public override void OnLoginCompleted() => throw new NotSupportedException();
		public override void OnLoginError(Int32 resultCode) => throw new NotSupportedException();
		public override void OnLogoff(Int32 resultCode) => throw new NotSupportedException();
		public override void OnSecretCodeRequired(SecretCodeParams secretCode) => throw new NotSupportedException();
		public override void OnSecredCodeError(Int32 resultCode, Option<SecretCodeParams> secretCode) => throw new NotSupportedException();

		public override void OnSecredCodeRenewed(SecretCodeParams secretCode) => throw new NotSupportedException();

		public override void OnSecredCodeRenewalError(Int32 error) => throw new NotSupportedException();

		protected override void BeginSession() {
			// Runs on a thread-pool task started by the base class's lazy creation. The operation
			// is kept so Reset can cancel it.
			LastAsyncOperation = _accountAccessor.CreateSignUpSessionAsync(Callback);

			Trace.TraceInformation("Create sign-up session(register)");
		}
	}
}
