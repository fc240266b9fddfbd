/*
 * Orders work behind the asynchronous creation of a single session. A lazily built
 * TaskCompletionSource<int?> starts BeginSession on first use. It is completed with null by
 * OnSessionCreated, or with an error code through SetCreateSessionResult. DoAfterSessionCreated
 * and DoWithSession queue actions as continuations of that task, and a failed creation sends each
 * queued action to SessionCreationError instead. Reset cancels the running operation and arms
 * creation again, and captcha renewal replies are passed on to the handler supplied with the
 * pending request.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka;
using Optional = NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading;
using UcpResultCode = NorveVia.Platform.NativeInterop.Eka.Ucp.UcpResultCode;

namespace NorveVia.UI.Core.Shared.Ucp
{
  public abstract class UcpSessionServiceBase<TUserCallback, TUcpSessionCallback, TSession> :
    ICaptchaController, ITextImageCaptchaRenewalCallback
    where TUserCallback : class
    where TUcpSessionCallback : class, ITextImageCaptchaRenewalCallback
    where TSession : class, ICaptchaSession
  {
    protected UcpSessionServiceBase([AllowNull] TUserCallback userCallback)
    {
      UserCallback = userCallback.EnsureArgumentIsNotNull(nameof(userCallback));
      _waitCreateSession =
        new Lazy<TaskCompletionSource<int?>>(
        CreateSession
      );
    }

    /// <summary>
    /// True only after creation has finished without an error code; false before first use and
    /// again after Reset.
    /// </summary>
    public bool IsSessionCreated =>
      _waitCreateSession.IsValueCreated && _waitCreateSession.Value.Task.IsCompleted &&
      !_waitCreateSession.Value.Task.Result.HasValue;

    /// <summary>
    /// Reading Value starts creation if it has not begun; the task yields null on success or the
    /// error code.
    /// </summary>
    public Task<int?> ForceBeginSession()
    {
      return _waitCreateSession.Value.Task;
    }

    public virtual void Reset()
    {
      Cancel();
      // A fresh Lazy means the next DoWithSession or DoAfterSessionCreated starts a new session.
      _session = Optional.Option<TSession>.None;
      _waitCreateSession = new Lazy<TaskCompletionSource<int?>>(CreateSession);
    }

    /// <summary>
    /// Renew is aync
    /// </summary>
    public void RenewTextImageCaptcha(ITextImageCaptchaRenewalCallback captchaRenewalCallback)
    {
      DoWithSession(session =>
      {
        // Only one handler is held at a time, so a second renewal before the reply replaces the
        // first.
        _captchaRenewalCallbackHandler =
          captchaRenewalCallback.EnsureIsNotNull(nameof(captchaRenewalCallback));
        LastAsyncOperation = session.RenewTextImageCaptcha(CancellableCallback as ITextImageCaptchaRenewalCallback);
      });
    }

    public abstract void SendCaptchaToken(CaptchaType captchaType, string captchaToken);

    /// <value>Синхронно проинициализванный объект обратного вызава после асинхронного создания текущей сессии</value>
    protected abstract TUcpSessionCallback CancellableCallback { get; }

    public UcpResultCode ErrorCode { get; protected set; }

    protected void DoAfterSessionCreated(Action action)
    {
      // The continuation runs on a thread-pool thread, not the caller's; a non-null result means
      // creation failed, and the action is dropped.
      _waitCreateSession.Value.Task.ContinueWith(error =>
        {
          if (error.Result.HasValue)
          {
            SessionCreationError(error.Result.Value);
            return;
          }

          action();
        }
      );
    }

    protected void DoWithSession(Action<TSession> action, Action onSessionError = null)
    {
      DoAfterSessionCreated(() =>
        {
          // The action runs on yet another task; if no session was stored, onSessionError runs
          // instead when one is given.
          _session.Do(session => Task.Factory.StartNew(() => action(session)))
                  .Otherwise(() => { onSessionError?.Invoke(); });
        }
      );
    }

    protected void OnSessionCreated(UcpCaptchaParameters sessionParameters, TSession session)
    {
      // The session is stored before the task completes, so the continuations released by
      // SetCreateSessionResult find it.
      _session = Optional.Option.Some(session);
      OnSessionCreated(sessionParameters);
      SetCreateSessionResult();
    }

    protected void SetCreateSessionResult(int? error = null)
    {
      // TrySetResult ignores every call after the first, so only the first outcome counts.
      _waitCreateSession.Value.TrySetResult(error);
    }

    protected abstract void SessionCreationError(int resultCode);

    protected abstract void BeginSession();
    protected abstract void OnSessionCreated(UcpCaptchaParameters sessionParameters);

    protected TUserCallback UserCallback { get; }

    private TaskCompletionSource<int?> CreateSession()
    {
      Trace.TraceInformation($"Start create session {this}");
      // BeginSession runs on another task; the default thread-safe mode of Lazy makes its Value
      // reads wait until this factory has returned the source.
      Task.Factory.StartNew(() => BeginSession());
      return new TaskCompletionSource<int?>();
    }

    void ITextImageCaptchaRenewalCallback.OnCaptchaRenewed(TextImageCaptcha newCaptcha)
    {
      var renewalCallbackHandler =
        _captchaRenewalCallbackHandler.EnsureIsInstanceOfType<ITextImageCaptchaRenewalCallback>(
          nameof(_captchaRenewalCallbackHandler));
      // Cleared before forwarding, so a later reply finds no handler.
      _captchaRenewalCallbackHandler = null;
      renewalCallbackHandler.OnCaptchaRenewed(newCaptcha);
    }

    void ITextImageCaptchaRenewalCallback.OnCaptchaRenewalError(UcpResultCode error)
    {
      var renewalCallbackHandler =
        _captchaRenewalCallbackHandler.EnsureIsInstanceOfType<ITextImageCaptchaRenewalCallback>(
          nameof(_captchaRenewalCallbackHandler));
      ErrorCode = error;
      _captchaRenewalCallbackHandler = null;
      renewalCallbackHandler.OnCaptchaRenewalError(error);
    }

    private void Cancel()
    {
      OnCancel();
      LastAsyncOperation?.Cancel();
    }

    private Lazy<TaskCompletionSource<int?>> _waitCreateSession;
    private ITextImageCaptchaRenewalCallback _captchaRenewalCallbackHandler;

    protected abstract void OnCancel();
    protected static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UcpCallbacks);
    private Optional.Option<TSession> _session = Optional.Option<TSession>.None;
    /// <summary>
    /// Readable only here, for Cancel; subclasses assign each request they start.
    /// </summary>
    protected ICancellable LastAsyncOperation { private get; set; }
  }
}
