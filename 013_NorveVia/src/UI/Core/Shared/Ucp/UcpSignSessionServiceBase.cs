/*
 * Shared base for UCP sign sessions: it receives native session, session-creation and captcha
 * callbacks, converts their codes through the injected IUcpResultCode into ErrorCode, and forwards
 * errors to the user callback. It keeps the captcha parameters and flag of the created session,
 * the secret code parameters and the account data. A CancellableUcpSessionCallback wrapping this
 * service is handed to subclasses; OnCancel cancels it and Reset swaps in a new one. Login,
 * signup, secret code and auth factor events are left abstract.
 */
#region

using System;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Shared.Ucp.Extensions;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using ResultCode = NorveVia.Platform.NativeInterop.Eka.ResultCode;
using UcpResultCode = NorveVia.Platform.NativeInterop.Eka.Ucp.UcpResultCode;
using AuthFactorChangedResult = NorveVia.Platform.NativeInterop.Eka.Ucp.AuthFactorChangedResult;

#endregion

namespace NorveVia.UI.Core.Shared.Ucp;

public abstract class UcpSignSessionServiceBase<TUserCallback, TSession, TAccountData> :
    UcpSessionServiceBaseWithCaptchaController<TUserCallback, IUcpSessionCallback, TSession>,
    IUcpSessionCallback,
    ICreateSessionCallback<UcpCaptchaParameters, ISignInSession>,
    ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession>,
    IChangeAuthFactorCompletedCallback,
    ICaptchaController
    where TUserCallback : class, IUcpSessionBaseCallback
    where TSession : class, ICaptchaSession
    where TAccountData : UcpAccountData
{
    protected UcpSignSessionServiceBase(
        TUserCallback userCallback,
        IUcpResultCode<UcpResultCode> resultCode)
        : base(userCallback, ComponentTracer.Get(CoreTraceComponents.UcpCallbacks))
    {
        // Each error handler below converts its code through this.
        _resultCode = Guard.EnsureArgumentIsNotNull(resultCode);
        _callback = new CancellableUcpSessionCallback(this);
        SecretCodeParams = Option.None<SecretCodeParams>();
    }

    public UcpCaptchaParameters CaptchaParameters { get; private set; }
    public Option<SecretCodeParams> SecretCodeParams { get; protected set; }
    public Option<AuthFactorParams> AuthFactorParams { get; protected set; }


    public TAccountData AccountData { get; protected set; }

    /// <summary>
    /// Base state is reset first. A new wrapper then replaces the one OnCancel may have cancelled,
    /// and captcha and secret code state return to their defaults.
    /// </summary>
    public override void Reset()
    {
        base.Reset();
        _callback = new CancellableUcpSessionCallback(this);
        ShouldShowSessionCaptcha = false;
        SecretCodeParams = Option<SecretCodeParams>.None;
    }

    protected bool ShouldShowSessionCaptcha { get; set; }

    protected IUcpSessionCallback CancellableCallback => _callback;

    /// <summary>
    /// The order matters: the code is recorded, the captcha token is cleared, and the user
    /// notification is handed to DoAfterSessionCreated. Only then does Reset run.
    /// </summary>
    public void OnSessionError(int resultCode)
    {
        ErrorCode = _resultCode.Cast(resultCode);
        Tracer.TraceInformation($"Session error: {ErrorCode}");
        AccountData.CaptchaToken = null;
        DoAfterSessionCreated(() => { UserCallback.OnSessionError(_resultCode.Cast(resultCode)); });
        Reset();
    }
    
    /// <summary>
    /// By default this only discards the captcha token; overrides can add handling.
    /// </summary>
    public virtual void OnCredentialsError(int resultCode)
    {
        AccountData.CaptchaToken = null;
    }

    /// <summary>
    /// Captcha state comes from the creation parameters before the session reaches the base
    /// overload, and the user callback is told last.
    /// </summary>
    protected void OnSessionCreated(UcpCaptchaParameters sessionParameters, TSession session)
    {
        CaptchaParameters = sessionParameters;
        ShouldShowSessionCaptcha = sessionParameters.IsCaptchaRequired;
        OnSessionCreated(session);

        UserCallback.OnSessionCreated();
    }

    /// <summary>
    /// The second argument is the fallback for the base overload; here it reports UnknownError to
    /// the user callback.
    /// </summary>
    protected void DoWithSession(Action<TSession> action)
    {
        DoWithSession(action, () => UserCallback.OnSessionError(_resultCode.UnknownError));
    }

    protected void DoWithSession(Func<TSession, ICancellable> action)
    {
        DoWithSession(action, () => UserCallback.OnSessionError(_resultCode.UnknownError));
    }

    public abstract void SessionCreated(UcpCaptchaParameters sessionParameters, ISignInSession session);

    public abstract void SessionCreated(UcpCaptchaParameters sessionParameters, ISignUpSession session);

    /// <summary>
    /// Both session-creation failures add a trace line and then share the private ResultCode
    /// handler.
    /// </summary>
    void ICreateSessionCallback<UcpCaptchaParameters, ISignInSession>.SessionCreationError(
        ResultCode resultCode)
    {
        Tracer.TraceInformation($"SignIn session creation error: {resultCode}");
        OnSessionError(resultCode);
    }

    void ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession>.SessionCreationError(
        ResultCode resultCode)
    {
        Tracer.TraceInformation($"SignUp session creation error: {resultCode}");
        OnSessionError(resultCode);
    }

    void IUcpSessionCallback.OnCaptchaError(int resultCode, UcpCaptchaParameters captchaParameters)
    {

        // The new captcha parameters, together with the converted code, go to the derived
        // OnCaptchaRequired.
        var ucpResultCode = _resultCode.Cast(resultCode);
        ErrorCode = ucpResultCode;
        OnCaptchaRequired(captchaParameters, ucpResultCode);
    }


    protected override void OnCancel()
    {
        _callback.Cancel();
    }

    private void OnSessionError(ResultCode resultCode)
    {
        // The enum is cast to int so it takes the same IUcpResultCode conversion as the integer
        // callbacks.
        ErrorCode = _resultCode.Cast((int)resultCode);
        SessionCreationError(resultCode);

        // Unlike the integer overload, this one queues the user notification through
        // Executers.InUiAsync and does not call Reset.
        Executers.InUiAsync(() => UserCallback.OnSessionError(ErrorCode));
    }

    private CancellableUcpSessionCallback _callback;
    private readonly IUcpResultCode<UcpResultCode> _resultCode;

    public abstract void SendCaptchaToken(CaptchaType captchaType, string captchaToken);

    public abstract void OnLoginCompleted();

    public abstract void OnLoginError(int resultCode);

    public abstract void OnAccountCreated();

    public abstract void OnSignupCompleted();

    public abstract void OnSignupError(int resultCode);

    public abstract void OnLogoff(int resultCode);

    public abstract void OnSecretCodeRequired(SecretCodeParams secretCode);

    public abstract void OnSecretCodeRequired2(AuthFactorParams authFactor);

    public abstract void OnSecredCodeError(int resultCode, Option<SecretCodeParams> secretCode);

    public abstract void OnAuthFactorChanged(AuthFactorParams authFactor);

    public abstract void OnAuthFactorChanged2(AuthFactorChangedResult result);

    public abstract void OnAuthFactorChangedError(int error);

    protected abstract void OnCaptchaRequired(UcpCaptchaParameters captchaParameters, UcpResultCode resultcode);
}
