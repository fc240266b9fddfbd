/*
 * Connects native UCP session callbacks to a typed user callback for sign-in and sign-up flows.
 * This class is itself the IUcpSessionCallback, wrapped in a CancellableUcpSessionCallback that
 * session requests receive as CancellableCallback; Reset cancels that wrapper and builds a new
 * one. A created session sets CaptchaParameters and the captcha flag, and a creation failure
 * completes the wait with its error code. OnSessionError reports a failure and then resets the
 * service, while the many abstract callbacks leave flow-specific handling to subclasses.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Eka;
using Optional = NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using UcpResultCode = NorveVia.Platform.NativeInterop.Eka.Ucp.UcpResultCode;

namespace NorveVia.UI.Core.Shared.Ucp
{
  public abstract class UcpSignSessionServiceBase<TUserCallback, TSession, TAccountData> :
    UcpSessionServiceBase<TUserCallback, IUcpSessionCallback, TSession>,
    IUcpSessionCallback,
    ICreateSessionCallback<UcpCaptchaParameters, ISignInSession>,
    ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession>,
    ITextImageCaptchaRenewalCallback,
    ISecretCodeRenewalCallback,
    IChangeAuthFactorCompletedCallback
    where TUserCallback : class, IUcpSignSessionBaseCallback
    where TSession : class, ICaptchaSession
    where TAccountData : UcpAccountData
  {
    protected UcpSignSessionServiceBase(
      TUserCallback userCallback,
      IUcpResultCode<UcpResultCode> resultCode) : base(userCallback)
    {
      _resultCode = resultCode.EnsureArgumentIsNotNull(nameof(resultCode));
      // A new wrapper is made here and after every Reset.
      _callback = new CancellableUcpSessionCallback(this);
      SecretCodeParams = Optional.Option.None<SecretCodeParams>();
    }

    public abstract void SessionCreated(UcpCaptchaParameters sessionParameters, ISignInSession session);
    public abstract void SessionCreated(UcpCaptchaParameters sessionParameters, ISignUpSession session);

    public abstract void OnLoginCompleted();
    public abstract void OnLoginError(int resultCode);

    public abstract void OnAccountCreated();
    public abstract void OnSignupCompleted();
    public abstract void OnSignupError(int resultCode);
    public abstract void OnLogoff(int resultCode);

    public UcpCaptchaParameters CaptchaParameters { get; private set; }
    public Optional.Option<SecretCodeParams> SecretCodeParams { get; protected set; }
    public Optional.Option<AuthFactorParams> AuthFactorParams { get; protected set; }
    public abstract void OnSecretCodeRequired(SecretCodeParams secretCode);
    public abstract void OnSecretCodeRequired2(AuthFactorParams authFactor);

    public abstract void OnSecredCodeError(int resultCode, Optional.Option<SecretCodeParams> secretCode);

    public abstract void OnSecredCodeRenewed(SecretCodeParams secretCode);
    public abstract void OnSecredCodeRenewed2(AuthFactorParams authFactor);
    public abstract void OnSecredCodeRenewalError(int error);

    public abstract void OnAuthFactorChanged(AuthFactorParams authFactor);
    public abstract void OnAuthFactorChanged2(AuthFactorChangedResult result);
    public abstract void OnAuthFactorChangedError(int error);

    public TAccountData AccountData { get; protected set; }

    public override void Reset()
    {
      base.Reset();
      // base.Reset has already cancelled the old wrapper through OnCancel, so requests started
      // earlier keep the cancelled wrapper and the new one serves the next session.
      _callback = new CancellableUcpSessionCallback(this);
      // The captcha flag and secret-code parameters belong to one session and are cleared with it.
      ShouldShowSessionCaptcha = false;
      SecretCodeParams = Optional.Option<SecretCodeParams>.None;
    }

    public void OnSessionError(int resultCode)
    {
      ErrorCode = _resultCode.Cast(resultCode);
      Trace.TraceInformation($"Session error: {ErrorCode}");
      // Cleared so the next attempt, in a new session, starts without the old token.
      AccountData.CaptchaToken = null;
      // The continuation is attached to the current creation task before Reset replaces it.
      DoAfterSessionCreated(() => { UserCallback.OnSessionError(_resultCode.Cast(resultCode)); });
      Reset();
    }

    protected void DoWithSession(Action<TSession> action)
    {
      // One-argument calls from this class and its subclasses bind here, so a missing session
      // reports UnknownError instead of being ignored.
      DoWithSession(action, () => UserCallback.OnSessionError(_resultCode.UnknownError));
    }

    /// <summary>
    /// Virtual handled here, and abstract on implementation for client code support
    /// </summary>
    public virtual void OnCredentialsError(int resultCode)
    {
      AccountData.CaptchaToken = null;
    }

    protected bool ShouldShowSessionCaptcha { get; set; }

    void ICreateSessionCallback<UcpCaptchaParameters, ISignInSession>.SessionCreationError(int resultCode) =>
      SessionCreationError(resultCode);

    void ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession>.SessionCreationError(int resultCode) =>
      SessionCreationError(resultCode);

    protected override IUcpSessionCallback CancellableCallback => _callback;

    protected override void SessionCreationError(int resultCode)
    {
      ErrorCode = _resultCode.Cast(resultCode);
      Trace.TraceInformation($"Session creation error: {ErrorCode}");
      // Any code, zero included, completes the wait as a failure, because only null means success;
      // queued actions then come back through this method, where TrySetResult has no further
      // effect but each call posts its own OnSessionError.
      SetCreateSessionResult(resultCode);
      Executers.InUiAsync(() => UserCallback.OnSessionError(_resultCode.Cast(resultCode)));
    }

    protected override void OnSessionCreated(UcpCaptchaParameters sessionParameters)
    {
      CaptchaParameters = sessionParameters;
      // The flag lets a subclass ask for a captcha before sending its first request.
      ShouldShowSessionCaptcha = sessionParameters.IsCaptchaRequired;
      // This runs before the base class completes the creation wait, so the user hears of the
      // session before any queued action uses it.
      UserCallback.OnSessionCreated();
    }

    void IUcpSessionCallback.OnCaptchaError(int resultCode, UcpCaptchaParameters captchaParameters)
    {
      var ucpResultCode = _resultCode.Cast(resultCode);
      ErrorCode = ucpResultCode;
      // A captcha failure reported by the session becomes a new captcha prompt carrying that code.
      OnCaptchaRequired(captchaParameters, ucpResultCode);
    }

    protected abstract void OnCaptchaRequired(UcpCaptchaParameters captchaParameters, UcpResultCode resultcode);

    protected override void OnCancel()
    {
      // Cancels the wrapper; the base Cancel then cancels LastAsyncOperation.
      _callback.Cancel();
    }

    private CancellableUcpSessionCallback _callback;
    private readonly IUcpResultCode<UcpResultCode> _resultCode;
  }
}
