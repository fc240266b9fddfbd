/*
 * Drives a sign-in session through its full exchange: credentials, captcha and a secret code. User
 * methods store the data in AccountData and send it through DoWithSession. Login error codes are
 * sorted by OnLoginError into credential, captcha, secret-code or session paths. Secret-code
 * parameters are kept in SecretCodeParams; when a code is demanded before any parameters exist,
 * _secretCodeParamsPending lets the renewal reply start the first secret-code prompt. Every user
 * notification is queued with DoAfterSessionCreated.
 */
using System;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Ucp.Services {
	public class UcpLoginService<TResultCode> : UcpCaptchaSessionService<IUcpLoginSessionCallback<TResultCode>, UcpLoginData, ISignInSession, TResultCode> where TResultCode : struct {
		private readonly IUcpAccountAccessor _accountAccessor;
		private readonly IUcpResultCode<TResultCode> _resultCode;
		/// <summary>
		/// Set only while a renewal was started because no secret-code parameters existed yet. It
		/// changes how OnSecredCodeRenewed treats the reply.
		/// </summary>
		private Boolean _secretCodeParamsPending;
		private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UcpCallbacks);

		public UcpLoginService(IUcpLoginSessionCallback<TResultCode> userCallback, IUcpAccountAccessor accountAccessor, IUcpResultCode<TResultCode> resultCode) : base(userCallback, resultCode) {
			Guard.ArgumentIsNotNull(accountAccessor, nameof(accountAccessor));
			Guard.ArgumentIsNotNull(resultCode, nameof(resultCode));
			_accountAccessor = accountAccessor;
			_resultCode = resultCode;

			AccountData = new UcpLoginData();
			// Replaces the lazy session set up by the base constructor and clears the pending flag
			// before first use.
			Reset();
		}

		public void SignIn(UcpLoginData loginData) {
			AccountData = loginData;
			DoWithSession(session => {
				// Shows the held captcha once instead of sending, when the flag is set, no answer
				// was typed and captcha data exists. Clearing the flag lets the next SignIn reach
				// the session.
				if (ShouldShowSessionCaptcha && String.IsNullOrWhiteSpace(loginData.RecognizedCaptcha) && Captcha.Data.HasValue) {
					ShouldShowSessionCaptcha = false;
					OnCaptchaRenewed(Captcha);
				} else {
					// Kept in LastAsyncOperation so that Reset can cancel it.
					LastAsyncOperation = session.SignIn(Callback, loginData);
				}
			});
		}

		public void SendSecretCode(String secretCode) {
			DoWithSession(session => {
				AccountData.SecretCode = secretCode;
				LastAsyncOperation = session.SendSecretCode(Callback, AccountData);
			});
		}

		public void SendSecretCode(UcpLoginData accountData) {
			DoWithSession(session => {
				AccountData = accountData;
				LastAsyncOperation = session.SendSecretCode(Callback, AccountData);
			});
		}

		public void SendCaptcha(String recognized) {
			DoWithSession(session => {
				AccountData.RecognizedCaptcha = recognized;
				LastAsyncOperation = session.SignIn(Callback, AccountData);
			});
		}

		public void RetrySignIn() {
			// A stored secret code means the exchange already reached that step, so only the code
			// is re-sent rather than the credentials.
			if (AccountData.SecretCode.IsNotNullOrWhiteSpace()) {
				SendSecretCode(AccountData.SecretCode);
			} else {
				SignIn(AccountData);
			}
		}

		public void SetLogin(String daldarioId) => AccountData.Login = daldarioId;

		public override void Reset() {
			base.Reset();
			_secretCodeParamsPending = false;
		}

		public void RenewSecretCode() {
			DoWithSession(session => LastAsyncOperation = session.RenewSecretCode(Callback));
		}

		public override void OnLoginCompleted() {
			DoAfterSessionCreated(() => {
				ErrorCode = _resultCode.Success;
				UserCallback.OnLoginCompleted();
			});
		}

		public override void OnLoginError(Int32 resultCode) {
			ErrorCode = _resultCode.Cast(resultCode);
			// Codes are sorted into credentials, captcha, secret-code and session paths;
			// WantedSecretCode goes to the error path with no parameters once parameters are known.
			if (_resultCode.Equals(resultCode, _resultCode.BadCredentials)) {
				// Clears the typed captcha and reports OnWrongCredentials.
				OnCredentialsError(resultCode);
			} else if (_resultCode.Equals(resultCode, _resultCode.CaptchaRequried)) {
				// ErrorCode is now CaptchaRequried, so the renewed captcha reaches the user with
				// Success.
				RenewCaptcha();
			} else if (_resultCode.Equals(resultCode, _resultCode.WrongCaptchaResponse)) {
				// Also ends in a captcha renewal, but the user is told WrongCaptchaResponse.
				OnCaptchaError(resultCode);
			} else if (_resultCode.Equals(resultCode, _resultCode.WantedSecretCode) || _resultCode.Equals(resultCode, _resultCode.WrongSecretCode)) {
				// No parameters are passed, so any earlier SecretCodeParams are kept; if none were
				// received yet, they are requested first and the user is then asked for the code.
				if (SecretCodeParams.HasValue) {
					OnSecredCodeError(resultCode, Option<SecretCodeParams>.None);
				} else {
					// Makes the renewal reply go to OnSecretCodeRequired instead of
					// OnSecretCodeRenewed.
					_secretCodeParamsPending = true;
					RenewSecretCode();
				}
			} else {
				// Any other code resets the service, and the next request creates a new session.
				OnSessionError(resultCode);
			}
		}

		public override void OnCredentialsError(Int32 resultCode) {
			DoAfterSessionCreated(() => {
				base.OnCredentialsError(resultCode);
				ErrorCode = _resultCode.Cast(resultCode);
				UserCallback.OnWrongCredentials(ErrorCode);
			});
		}

		public override void OnSecretCodeRequired(SecretCodeParams secretCode) {
			DoAfterSessionCreated(() => {
				// The request for a secret code is a normal step, not an error, so ErrorCode is
				// set to Success.
				ErrorCode = _resultCode.Success;
				SecretCodeParams = Option.Some(secretCode);
				UserCallback.OnSecretCodeRequired(AccountData, secretCode);
			});
		}

		public override void OnSecredCodeError(Int32 resultCode, Option<SecretCodeParams> secretCode) {
			// An empty option keeps the earlier parameters. Both notifications below read
			// SecretCodeParams.Value when they run, so parameters must be present by then.
			if (secretCode.HasValue) {
				SecretCodeParams = secretCode;
			}
			ErrorCode = _resultCode.Cast(resultCode);
			// Wrong, expired and exhausted codes go to OnWrongSecretCode; every other code goes to
			// OnSecretCodeError.
			if (_resultCode.Equals(resultCode, _resultCode.WrongSecretCode) || _resultCode.Equals(resultCode, _resultCode.SecretCodeExpired) ||
				_resultCode.Equals(resultCode, _resultCode.SecretCodeAttemptsExceeded)) {
				DoAfterSessionCreated(() => UserCallback.OnWrongSecretCode(AccountData, SecretCodeParams.Value, ErrorCode));
			} else {
				DoAfterSessionCreated(() => UserCallback.OnSecretCodeError(AccountData, SecretCodeParams.Value, ErrorCode));
			}
		}

		public override void OnSecredCodeRenewed(SecretCodeParams secretCode) {
			// A renewal asked for by OnLoginError becomes the first secret-code prompt instead of
			// a renewal notice.
			if (_secretCodeParamsPending) {
				_secretCodeParamsPending = false;
				OnSecretCodeRequired(secretCode);
				return;
			}
			SecretCodeParams = Option.Some(secretCode);
			DoAfterSessionCreated(() => UserCallback.OnSecretCodeRenewed(secretCode));
		}

		public override void OnSecredCodeRenewalError(Int32 resultCode) {
			// Cleared on failure so that a later renewal is not taken for the first prompt.
			_secretCodeParamsPending = false;
			ErrorCode = _resultCode.Cast(resultCode);
			DoAfterSessionCreated(() => UserCallback.OnSecretCodeRenewalError(ErrorCode));
		}

		/// <summary>
		/// Only sign-in sessions belong here. Every sign-up callback below throws
		/// NotSupportedException.
		/// </summary>
		public override void SessionCreated(Captcha captcha, ISignInSession session) => OnSessionCreated(captcha, session);
		public override void SessionCreated(Captcha captcha, ISignUpSession session) => throw new NotSupportedException();
		public override void OnAccountCreated() => throw new NotSupportedException();
		public override void OnSignupCompleted() => throw new NotSupportedException();
		public override void OnSignupError(Int32 resultCode) => throw new NotSupportedException();
		public override void OnLogoff(Int32 resultCode) => throw new NotSupportedException();

		protected override void BeginSession() {
			// Runs on a thread-pool task started by the base class's lazy creation. The operation
			// is kept so Reset can cancel it.
			LastAsyncOperation = _accountAccessor.CreateSignInSessionAsync(Callback);

			Trace.TraceInformation("Create sign-in session(login)");
		}
	}
}
