/*
 * Builds at most one session for each cycle between resets. The first read of
 * _waitCreateSession.Value starts BeginSession on another task and returns a completion source,
 * which OnSessionCreated or SessionCreationError completes. Work is queued as continuations on
 * that task and runs only when the result is sOk. Reset cancels the current token and the last
 * operation, drops the session, and arms a new lazy creation with a new token source. The derived
 * class adds text-image captcha renewal, with its callback tied to that token.
 */
using NorveVia.Platform.NativeInterop.Eka;
using System;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Core.Shared.Ucp;

public abstract class UcpSessionServiceBase<TUserCallback, TUcpSessionCallback, TSession> : BaseLogic
    where TUserCallback : class
    where TUcpSessionCallback : class
    where TSession : class, ICaptchaSession
{
    /// <summary>
    /// Lazy so that session creation starts only on first demand. Its task carries the creation
    /// result.
    /// </summary>
    private Lazy<TaskCompletionSource<ResultCode>> _waitCreateSession;
    private CancellationTokenSource _cancellationTokenSource = new();
    private Option<TSession> _session = Option<TSession>.None;
    /// <summary>
    /// Subclasses set this after each async call, and Cancel reads it during Reset.
    /// </summary>
    protected ICancellable LastAsyncOperation { private get; set; }

    protected UcpSessionServiceBase(TUserCallback userCallback, ComponentTracer tracer)
        : base(tracer)
    {
        UserCallback = userCallback.EnsureArgumentIsNotNull();
        _waitCreateSession = new Lazy<TaskCompletionSource<ResultCode>>(CreateSession);
    }

    /// <summary>
    /// The pattern checks IsValueCreated before it reads Value, so this query never starts a
    /// session. It is true only when creation has finished with sOk.
    /// </summary>
    public bool IsSessionCreated => _waitCreateSession is { IsValueCreated: true, Value: { Task: { IsCompleted: true, Result: ResultCode.sOk } } };

    public UcpResultCode ErrorCode { get; protected set; }

    /// <summary>
    /// Reading Value starts creation if it has not started yet.
    /// </summary>
    public Task<ResultCode> ForceBeginSession() => _waitCreateSession.Value.Task;

    public virtual void Reset()
    {
        // The token is cancelled first so that callbacks wrapped with it ignore late results.
        // OnCancel runs next, and then the last operation is cancelled.
        _cancellationTokenSource.Cancel();
        Cancel();

        _session = Option<TSession>.None;

        var newCancellationTokenSource = new CancellationTokenSource();
        // The new source is swapped in before the new lazy is armed. The old source is disposed
        // only at the end.
        var oldCancellationTokenSource = Interlocked.Exchange(ref _cancellationTokenSource, newCancellationTokenSource);

        _waitCreateSession = new Lazy<TaskCompletionSource<ResultCode>>(CreateSession);

        oldCancellationTokenSource.Dispose();
    }

    protected TUserCallback UserCallback { get; }

    protected void DoAfterSessionCreated(Action action)
    {
        // If creation fails, the action is dropped silently and no error path runs.
        _waitCreateSession.Value.Task.ContinueWith(error =>
        {
            if (error.Result != ResultCode.sOk)
            {
                return;
            }
            action();
        });
    }

    protected void DoWithSession(Action<TSession> action, Action onSessionError = null)
    {
        DoAfterSessionCreated(delegate
        {
            _session.Do(delegate (TSession session)
            {
                // The action runs on a separate task, so the continuation does not wait for it.
                Task.Factory.StartNew(() => action(session));
            }).Otherwise(() =>
            {
                onSessionError?.Invoke();
            });
        });
    }

    protected void DoWithSession(Func<TSession, ICancellable> action, Action onSessionError = null)
    {
        DoAfterSessionCreated(delegate
        {
            _session.Do(delegate (TSession session)
            {
                // The returned operation becomes LastAsyncOperation, so Reset can cancel it.
                Task.Factory.StartNew(() => LastAsyncOperation = action(session));
            }).Otherwise(() =>
            {
                onSessionError?.Invoke();
            });
        });
    }

    protected void OnSessionCreated(TSession session)
    {
        _session = Option.Some(session.EnsureArgumentIsNotNull());
        // TrySetResult keeps only the first result, so later completions for the same creation are
        // ignored.
        SetCreateSessionResult(ResultCode.sOk);
    }

    protected void SessionCreationError(ResultCode errorCode) => SetCreateSessionResult(errorCode);

    protected abstract void BeginSession();

    protected abstract void OnCancel();

    protected CancellationToken GetCancellationToken() => _cancellationTokenSource.Token;

    private void Cancel()
    {
        OnCancel();
        LastAsyncOperation?.Cancel();
    }

    private TaskCompletionSource<ResultCode> CreateSession()
    {
        Tracer.TraceMethodStart();
        // BeginSession runs on another task. The returned source stays pending until
        // OnSessionCreated or SessionCreationError completes it.
        Task.Factory.StartNew(BeginSession);
        return new TaskCompletionSource<ResultCode>();
    }

    private void SetCreateSessionResult(ResultCode error) => _waitCreateSession.Value.TrySetResult(error);
}

public abstract class UcpSessionServiceBaseWithCaptchaController<TUserCallback, TUcpSessionCallback, TSession> : UcpSessionServiceBase<TUserCallback, TUcpSessionCallback, TSession>
        where TUserCallback : class
        where TUcpSessionCallback : class
        where TSession : class, ICaptchaSession
{
    protected UcpSessionServiceBaseWithCaptchaController(TUserCallback userCallback, ComponentTracer tracer)
        : base(userCallback, tracer)
    { }

    public void RenewTextImageCaptcha(ITextImageCaptchaRenewalCallback captchaRenewalCallback)
    {
        // The token is captured now, so a Reset cancels this renewal's callback.
        var cancellationToken = GetCancellationToken();
        DoWithSession(
            session => session.RenewTextImageCaptcha(new TextImageRenewalCancellableCallback(captchaRenewalCallback, cancellationToken)),
            null);
    }

    /// <summary>
    /// Every notification is forwarded to the user callback through CheckCanceled, together with
    /// the method's name.
    /// </summary>
    private sealed class TextImageRenewalCancellableCallback : CancellableCallbackWrapperBase<ITextImageCaptchaRenewalCallback>, ITextImageCaptchaRenewalCallback
    {
        private readonly ITextImageCaptchaRenewalCallback _userCallback;

        public TextImageRenewalCancellableCallback(ITextImageCaptchaRenewalCallback userCallback, CancellationToken cancellationToken)
            : base(cancellationToken)
        {
            _userCallback = userCallback.EnsureArgumentIsNotNull();
        }

        public void OnCaptchaRenewalError(UcpResultCode error) => CheckCanceled(() => _userCallback.OnCaptchaRenewalError(error), nameof(OnCaptchaRenewalError));

        public void OnCaptchaRenewed(TextImageCaptcha newCaptcha) => CheckCanceled(() => _userCallback.OnCaptchaRenewed(newCaptcha), nameof(OnCaptchaRenewed));
    }
}
