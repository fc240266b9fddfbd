/*
 * Handles captcha, session and credential errors shared by the sign-in and sign-up services. Each
 * handler turns the raw Int32 code into ErrorCode through the injected IUcpResultCode. It then
 * either asks the session for a new captcha or queues a user notification with
 * DoAfterSessionCreated, which runs the notification on the UI thread once session creation has
 * succeeded. Requests to the session go through DoWithSession.
 */
using System;
using System.Threading.Tasks;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;


namespace NorveVia.UI.Core.Ucp.Services {
	public abstract partial class UcpCaptchaSessionService<TUserCallback, TAccountData, TSession, TResultCode> : UcpServiceBase<TUserCallback> where TUserCallback : class, IUcpSessionUserCallback<TAccountData, TResultCode>
		where TAccountData : UcpAccountData where TSession : class, ICaptchaSession where TResultCode : struct {
		public TResultCode ErrorCode { get; protected set; }

		public TAccountData AccountData { get; protected set; }

		protected Boolean ShouldShowSessionCaptcha { get; set; }

		/// <summary>
		/// Reset empties this. While it is empty, DoWithSession reports UnknownError to the user
		/// instead of running the request.
		/// </summary>
		private Option<TSession> _session = Option<TSession>.None;

		private readonly IUcpResultCode<TResultCode> _resultCode;
		private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UcpCallbacks);


		protected UcpCaptchaSessionService(TUserCallback userCallback, IUcpResultCode<TResultCode> resultCode) : base(userCallback) {
			Guard.ArgumentIsNotNull(resultCode, nameof(resultCode));
			_resultCode = resultCode;
		}

		public void RenewCaptcha() => DoWithSession(session => session.RenewCaptcha(Callback));

		public override void SessionCreationError(Int32 resultCode) {
			ErrorCode = _resultCode.Cast(resultCode);
			Trace.TraceInformation($"Session creation error: {ErrorCode}");
			// Completes the pending creation task with the error code, so queued
			// DoAfterSessionCreated actions see the failure. The user is notified directly here
			// because DoAfterSessionCreated's failure branch calls back into this method.
			SetCreateSessionResult(resultCode);
			Executers.InUiAsync(() => UserCallback.OnSessionError(_resultCode.Cast(resultCode)), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
		}

		public override void OnSessionError(Int32 resultCode) {
			ErrorCode = _resultCode.Cast(resultCode);
			Trace.TraceInformation($"Session error: {ErrorCode}");
			AccountData.RecognizedCaptcha = null;
			DoAfterSessionCreated(() => { UserCallback.OnSessionError(_resultCode.Cast(resultCode)); });
			// Reset comes after the notification is queued, so the notification waits on the
			// failed session's task. Calling Reset first would make DoAfterSessionCreated start a
			// new session.
			Reset();
		}

		public override void OnCaptchaError(Int32 resultCode) {
			ErrorCode = _resultCode.Cast(resultCode);
			if (_resultCode.Equals(resultCode, _resultCode.WrongCaptchaResponse) || _resultCode.Equals(resultCode, _resultCode.CaptchaRequried)) {
				RenewCaptcha();
			} else {
				DoAfterSessionCreated(() => UserCallback.OnCaptchaError(AccountData, ErrorCode));
			}
		}

		public override void OnCaptchaRenewed(Captcha newCaptcha) {
			Captcha = newCaptcha;
			// ErrorCode still holds the code that caused the renewal. WrongCaptchaResponse is
			// passed on so the user sees the rejection; CaptchaRequried or any other code yields
			// Success.
			TResultCode renewedCaptchaResultCode = _resultCode.Equals(ErrorCode, _resultCode.WrongCaptchaResponse) ? _resultCode.WrongCaptchaResponse : _resultCode.Success;
			DoAfterSessionCreated(() => UserCallback.OnCaptchaRequired(AccountData, newCaptcha, renewedCaptchaResultCode));
		}

		public override void OnCaptchaRenewalError(Int32 resultCode) {
			ErrorCode = _resultCode.Cast(resultCode);
			DoAfterSessionCreated(() => UserCallback.OnCaptchaRenewalError(ErrorCode));
		}

		public override void OnCredentialsError(Int32 resultCode) {
			AccountData.RecognizedCaptcha = null;
		}

		public override void Reset() {
			base.Reset();
			ShouldShowSessionCaptcha = false;
			_session = Option.None<TSession>();
		}

		protected void DoWithSession(Action<TSession> action) {
			DoAfterSessionCreated(() => {
				_session
					.Do(session => {
						// The session call runs on a thread-pool task, not on the UI thread where
						// this lambda runs.
						Task.Factory.StartNew(() => action(session));
					})
					.Otherwise(() => {
						UserCallback.OnSessionError(_resultCode.UnknownError);
					});
			});
		}
	}
}
