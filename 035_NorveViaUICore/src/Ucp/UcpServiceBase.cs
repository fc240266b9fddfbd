/*
 * Holds the session lifecycle shared by the UCP services. Session creation is a Lazy
 * TaskCompletionSource: the first access to Value starts BeginSession and returns a task. A null
 * result marks success, and an Int32 marks a failure code. DoAfterSessionCreated chains user work
 * onto that task, and Reset cancels the current callback and operation, then swaps in fresh ones
 * so the next access starts a new session.
 */
using System;
using System.Threading.Tasks;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.UI.Core.Ucp {
	public abstract class UcpServiceBase<TUserCallback> : IUcpSessionCallback, ICreateSessionCallback<Captcha, ISignInSession>, ICreateSessionCallback<Captcha, ISignUpSession>, ICaptchaRenewalCallback, ISecretCodeRenewalCallback where TUserCallback : class {
		protected IUcpSessionCallback Callback => _callback;
		protected TUserCallback UserCallback { get; }

		public Captcha Captcha { get; protected set; }
		public Option<SecretCodeParams> SecretCodeParams { get; protected set; }

		/// <summary>
		/// True only when creation was started, finished, and finished without an error code.
		/// </summary>
		public Boolean IsSessionCreated => _waitCreateSession.IsValueCreated && _waitCreateSession.Value.Task.IsCompleted && !_waitCreateSession.Value.Task.Result.HasValue;

		/// <summary>
		/// Read only by Cancel, which runs from Reset.
		/// </summary>
		protected ICancellable LastAsyncOperation { private get; set; }
		private CancellableUcpSessionCallback _callback;
		private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UcpCallbacks);

		/// <summary>
		/// Null result means created; a value is the creation error code. Reset replaces the whole
		/// Lazy, so tasks from an earlier session stay with their old continuations.
		/// </summary>
		private Lazy<TaskCompletionSource<Int32?>> _waitCreateSession;

		/// <summary>
		/// Reading Value starts session creation if it has not started yet.
		/// </summary>
		public Task<Int32?> ForceBeginSession() => _waitCreateSession.Value.Task;

		public abstract void SessionCreated(Captcha captcha, ISignInSession session);

		public abstract void SessionCreated(Captcha captcha, ISignUpSession session);
		public abstract void SessionCreationError(Int32 resultCode);

		public abstract void OnLoginCompleted();
		public abstract void OnLoginError(Int32 resultCode);
		public abstract void OnAccountCreated();
		public abstract void OnSignupCompleted();
		public abstract void OnSignupError(Int32 resultCode);
		public abstract void OnLogoff(Int32 resultCode);
		public abstract void OnSessionError(Int32 resultCode);
		public abstract void OnCaptchaError(Int32 resultCode);
		public abstract void OnCredentialsError(Int32 resultCode);
		public abstract void OnSecretCodeRequired(SecretCodeParams secretCode);
		public abstract void OnSecredCodeError(Int32 resultCode, Option<SecretCodeParams> secretCode);

		public abstract void OnCaptchaRenewed(Captcha newCaptcha);
		public abstract void OnCaptchaRenewalError(Int32 error);

		public abstract void OnSecredCodeRenewed(SecretCodeParams secretCode);
		public abstract void OnSecredCodeRenewalError(Int32 error);

		protected UcpServiceBase(TUserCallback userCallback) {
			Guard.ArgumentIsNotNull(userCallback, nameof(userCallback));
			_callback = new CancellableUcpSessionCallback(this);
			_waitCreateSession = new Lazy<TaskCompletionSource<Int32?>>(CreateSession);
			UserCallback = userCallback;
			Captcha = new Captcha();
			SecretCodeParams = Option.None<SecretCodeParams>();
		}

		public virtual void Reset() {
			Cancel();

			// A fresh Lazy means the next DoAfterSessionCreated or ForceBeginSession starts a new
			// session.
			_waitCreateSession = new Lazy<TaskCompletionSource<Int32?>>(CreateSession);
			_callback = new CancellableUcpSessionCallback(this);

			Captcha = new Captcha();
			SecretCodeParams = Option<SecretCodeParams>.None;
		}

		protected abstract void BeginSession();

		protected void DoAfterSessionCreated(Action action) {
			// Reading Value here can start the session, so any queued action also triggers
			// creation.
			_waitCreateSession.Value.Task.ContinueWith(error => {
				if (error.Result.HasValue) {
					// Each queued action that finds a failed creation calls SessionCreationError
					// again.
					SessionCreationError(error.Result.Value);
					return;
				}

				// Runs on the UI thread at ApplicationIdle priority, after all pending UI work.
				Executers.InUiAsync(action, System.Windows.Threading.DispatcherPriority.ApplicationIdle);
			});
		}

		/// <summary>
		/// TrySetResult keeps the first result, so later calls after completion have no effect.
		/// </summary>
		protected void SetCreateSessionResult(Int32? error) => _waitCreateSession.Value.TrySetResult(error);

		private void Cancel() {
			_callback.Cancel();
			LastAsyncOperation?.Cancel();
		}

		private TaskCompletionSource<Int32?> CreateSession() {
			Trace.TraceInformation($"Start create session {this}");
			// Starts BeginSession on a thread-pool task. The returned source is completed later
			// through SetCreateSessionResult.
			Task.Factory.StartNew(BeginSession);

			return new TaskCompletionSource<int?>();
		}
	}
}
