/*
 * Drives an account sign-in and registration session. Public methods such as SetLogin,
 * CheckAccountExistence, CreateAccount and CheckAuthFactor encrypt the user's input with the
 * ciphertext factory and queue a call on the session controller through DoWithSession. Each of
 * those calls passes the shared _callback wrapper, whose handlers record the session context on
 * the service and turn session events into calls on the user handler. When a captcha is required,
 * the captcha controller built for the latest request stores the answer and replays that same
 * request with it. Reset clears the stored answer and installs a fresh wrapper bound to the
 * cancellation token read after the base reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession;

public sealed class AccountAuthorizationSessionService :
    UcpSessionServiceBaseWithCaptchaController
        <IUcpAccountAuthorizationSessionHandler, IAccountAuthorizationSessionCallback,
            AccountAuthorizationSessionController>
{
    /// <summary>
    /// Captcha parameters and last known authorization state. Null until SessionCreated or
    /// OnAccountSelected assigns it; later handlers rebuild the record rather than mutate it.
    /// </summary>
    private SessionContext _sessionContext;
    /// <summary>
    /// Single wrapper handed to every session call and to session creation; replaced on Reset so
    /// responses for the earlier wrapper are checked against the token it was built with.
    /// </summary>
    private CancellableAccountAuthorizationSessionCallback _callback;

    /// <summary>
    /// Last answer delivered through the captcha controller; DoWithSessionWithCaptcha reuses it
    /// when the caller passes None, and Reset clears it.
    /// </summary>
    private Option<CaptchaAnswer> _userCaptchaAnswer = Option.None<CaptchaAnswer>();

    private readonly IUcpAccountAccessor _accountAccessor;
    private readonly ICiphertextFactory _ciphertextFactory;
    private readonly IUcpResultCode<UcpResultCode> _resultCodeConverter;
    private readonly Func<ICaptchaController, UcpCaptchaParameters, ICaptchaChallengeController> _captchaChallengeControllerFactory;

    /// <summary>
    /// Null until the first DoWithSessionWithCaptcha call, then replaced on each such call so a
    /// captcha answer replays the most recent captcha-capable request; OnCaptchaRequired asserts it
    /// is set.
    /// </summary>
    private Lazy<ICaptchaController> buildCaptchaController;
    
    public AccountAuthorizationSessionService(
        IUcpAccountAuthorizationSessionHandler userCallback,
        IUcpAccountAccessor ucpAccountAccessor,
        ICiphertextFactory ciphertextFactory,
        IUcpResultCode<UcpResultCode> resultCodeConverter,
        Func<ICaptchaController, UcpCaptchaParameters, ICaptchaChallengeController> captchaChallengeControllerFactory) : 
        base(userCallback, ComponentTracer.Get(nameof(AccountAuthorizationSessionController)))
    {
        _accountAccessor = Guard.EnsureArgumentIsNotNull(ucpAccountAccessor);
        _ciphertextFactory = Guard.EnsureArgumentIsNotNull(ciphertextFactory);
        _resultCodeConverter = Guard.EnsureArgumentIsNotNull(resultCodeConverter);
        _captchaChallengeControllerFactory = Guard.EnsureArgumentIsNotNull(captchaChallengeControllerFactory);

        // The wrapper captures the cancellation token current at construction; Reset builds a new
        // one the same way.
        _callback = new CancellableAccountAuthorizationSessionCallback(this, GetCancellationToken());
    }
    
    public void SetLogin(string username, Option<CaptchaAnswer> captchaAnswer)
    {
        // Email is preferred for both the first and the second factor.
        var authFactorSettings = new AuthFactorsSettings
        {
            PreferredFirstAuthFactor = StructConverter.ConvertFromAuthFactorType(AuthFactorType.Email),
            PreferredSecondAuthFactor = StructConverter.ConvertFromAuthFactorType(AuthFactorType.Email),
        };
        
        // Support appends to the settings' lists, so the first factor accepts Email or Password,
        // while the second factor accepts every AuthFactorType value.
        Support(authFactorSettings.SupportedFirstAuthFactors, [AuthFactorType.Email, AuthFactorType.Password]);
        Support(authFactorSettings.SupportedSecondAuthFactors, Enum.GetValues<AuthFactorType>());
        
        // The username is encrypted inside the lambda, so a captcha replay through
        // ProcessCaptchaAnswer encrypts it again.
        DoWithSessionWithCaptcha(captchaAnswer,
            (session, captcha) => session.SelectAccount(_ciphertextFactory.CreateFrom(username),
                authFactorSettings, captcha, _callback));
    }

    public void CheckAccountExistence(string userName, Option<CaptchaAnswer> captchaAnswer)
    {
        DoWithSessionWithCaptcha(captchaAnswer, 
            (session, captcha) => session.GetAccountState(_ciphertextFactory.CreateFrom(userName), captcha, _callback));
    }

    public void CreateAccount(string userName, SecureString password, Option<CaptchaAnswer> captchaAnswer)
    {
        // Credentials are encrypted once here, before the request is queued, and the same object
        // is reused if a captcha answer replays the request.
        var credentials = new EncryptedCredentials
        {
            UserName = _ciphertextFactory.CreateFrom(userName),
            Password = _ciphertextFactory.CreateFrom(password),
        };
        
        DoWithSessionWithCaptcha(captchaAnswer,
            (session, captcha) => session.CreateAccount(credentials, captcha, _callback));
    }

    public void CheckAuthFactor(SecureString secret, Option<CaptchaAnswer> captchaAnswer)
    {
        DoWithSessionWithCaptcha(captchaAnswer,
            (session, captcha) => session.CheckAuthFactor(_ciphertextFactory.CreateFrom(secret), captcha, _callback));
    }

    public void ResendCodeToEmail(ISecretCodeRenewalCompleteCallback callback)
    {
        // The token is read now, so the renewal callback is tied to the session generation in
        // which the resend was requested, even if Reset runs before the code arrives.
        var cancellationToken = GetCancellationToken();
        DoWithSession(session => session.ResendOtp(_callback,
            new CancellableSecretCodeRenewalCompleteCallback(callback, cancellationToken)));
    }

    public void ChangeAuthFactor(AuthFactorType authFactorType)
    {
        DoWithSession(session =>
            session.ChangeAuthFactor(StructConverter.ConvertFromAuthFactorType(authFactorType), _callback));
    }
    
    public void UpdateLocale(string locale)
    {
        // UpdateLocale returns a success flag that is asserted rather than reported to the user
        // handler.
        DoWithSession(session => Guard.Assert(session.UpdateLocale(locale)));
    }

    public override void Reset()
    {
        // The base reset runs first; the new wrapper below then takes the cancellation token read
        // after it.
        base.Reset();
        _userCaptchaAnswer = Option.None<CaptchaAnswer>();

        _callback = new CancellableAccountAuthorizationSessionCallback(this, GetCancellationToken());
    }

    protected override void BeginSession()
    {
        // Session creation reports back through _callback, whose SessionCreated stores the context
        // and hands the controller to OnSessionCreated.
        LastAsyncOperation = _accountAccessor.CreateAccountAuthorizationSessionAsync(_callback);
    }

    protected override void OnCancel()
    {
        // Nothing to do
    }

    //
    // Captcha services support
    //

    private void DoWithSessionWithCaptcha(
        Option<CaptchaAnswer> captchaAnswer,
        Func<AccountAuthorizationSessionController, Option<CaptchaAnswer>, ICancellable> action)
    {
        // Nullable. Если в captchaAnswer получит null вместо валидного ответа - нужно ожидать второй вызов с валидным
        // ответом со сторны калбэка;
        var originalCaptchaAnswer = captchaAnswer.HasValue ? captchaAnswer : _userCaptchaAnswer;

        // A new captcha controller factory is bound to this call's action, so an answer from
        // OnCaptchaRequired reruns exactly this request.
        buildCaptchaController = new Lazy<ICaptchaController>(() => new CaptchaController(
            ProcessCaptchaAnswer, RenewTextImageCaptcha));
    
        // The first attempt uses either the caller's answer or the stored one; for example,
        // SendSecretCode passes None, so a previously accepted captcha answer is resent.
        DoWithSession(session => action.Invoke(session, originalCaptchaAnswer));
        return;

        // Убеждаемся, что если мы не получили ответ - мы снова получим обратный вызов OnCaptchaRequired
        void ProcessCaptchaAnswer(Option<CaptchaAnswer> newCaptchaAnswer)
        {
            // The answer is stored before the replay so later requests made without an answer pick
            // it up.
            _userCaptchaAnswer = newCaptchaAnswer;
            DoWithSession(session => action.Invoke(session, newCaptchaAnswer));
        }
    }

    //
    // Callback implementation
    //
    private sealed class CaptchaController(
        Action<Option<CaptchaAnswer>> onCaptchaAnswerReceived, 
        Action<ITextImageCaptchaRenewalCallback> onTextImageCaptchaRenewal) : ICaptchaController
    {
        private readonly Action<Option<CaptchaAnswer>> _onCaptchaAnswerReceived = 
            Guard.EnsureArgumentIsNotNull(onCaptchaAnswerReceived);
        
        private readonly Action<ITextImageCaptchaRenewalCallback> _onTextImageCaptchaRenewal = 
            Guard.EnsureArgumentIsNotNull(onTextImageCaptchaRenewal);
    
        public void RenewTextImageCaptcha(ITextImageCaptchaRenewalCallback callback)
            => _onTextImageCaptchaRenewal.Invoke(callback);

        public void SendCaptchaToken(CaptchaType captchaType, string captchaToken)
        {
            // FromReference wraps a freshly created object, so the option always carries a value;
            // the type travels as the string form of captchaType.
            var captchaAnswer = Option.FromReference(new CaptchaAnswer
            {
                Answer = captchaToken,
                CaptchaType = $"{captchaType}",
            });
            
            _onCaptchaAnswerReceived.Invoke(captchaAnswer);
        }
    }

    /// <summary>
    /// Immutable pair of captcha parameters and authorization state; handlers replace it whole when
    /// either part changes.
    /// </summary>
    private sealed record SessionContext(UcpCaptchaParameters CaptchaParameters, AuthorizationSessionState State);

    private sealed class CancellableAccountAuthorizationSessionCallback : 
        CancellableCallbackWrapperBase<IAccountAuthorizationSessionCallback>, IAccountAuthorizationSessionCallback,
        ICreateSessionCallback<StartSessionResponse, AccountAuthorizationSessionController>, IAccountAuthorizationSessionErrorCallback
    {
        private readonly AccountAuthorizationSessionService _service;
        /// <summary>
        /// One secret code controller per wrapper, so repeated factor prompts hand the user the
        /// same instance until Reset creates a new wrapper.
        /// </summary>
        private readonly Lazy<ISecretCodeChallengeController> _secretCodeChallengeControllerFactory;
        
        public CancellableAccountAuthorizationSessionCallback(
            AccountAuthorizationSessionService service, System.Threading.CancellationToken cancellationToken) : 
            base(cancellationToken)
        {
            _service = service;
            _secretCodeChallengeControllerFactory = new Lazy<ISecretCodeChallengeController>(() => 
                new SecretCodeChallengeController(_service));
        }
        
        void ICreateSessionCallback<StartSessionResponse, AccountAuthorizationSessionController>.SessionCreated(
            StartSessionResponse sessionParameters, AccountAuthorizationSessionController session)
        {
            CheckCanceled(() =>
            {
                // A null service list becomes an empty array below, so the captcha parameters
                // never hold a null settings list.
                var captchaServiceSettings = sessionParameters.AvailableCaptchaServices?
                    .Select(settings => new CaptchaServiceSettings
                    {
                        Type = StructConverter.ToCaptchaType(settings.CaptchaType),
                        SiteKeyToken = settings.HCaptchaSitekey,
                    })
                    .ToArray();

                #pragma warning disable CS0618
                // CS0618 is silenced for this construction; the context is stored before
                // OnSessionCreated so anything triggered by creation sees the captcha settings.
                _service._sessionContext =
                    new SessionContext(new UcpCaptchaParameters(captchaServiceSettings ?? [], Array.Empty<byte>()), 
                        sessionParameters.SessionState); 
                #pragma warning restore CS0618

                _service.OnSessionCreated(session);
            }, nameof(ICreateSessionCallback<StartSessionResponse, AccountAuthorizationSessionController>.SessionCreated));
        }

        void ICreateSessionCallback<StartSessionResponse, AccountAuthorizationSessionController>.SessionCreationError(ResultCode resultCode)
        {
            CheckCanceled(() =>
            {
                _tracer.TraceMethodWarning($"Failed to create AccountAuthorizationSession: {resultCode}");

                // The service is notified and reset before the error is reported, so the reported
                // error follows a cleared captcha answer and a freshly installed wrapper; the raw
                // code is converted to a UcpResultCode via its integer value.
                _service.SessionCreationError(resultCode);
                _service.Reset();
                ReportError(_service._resultCodeConverter.Cast((int)resultCode));
            }, nameof(ICreateSessionCallback<StartSessionResponse, AccountAuthorizationSessionController>.SessionCreationError));
        }

        void IAccountAuthorizationSessionErrorCallback.OnSessionError(
            UcpResultCode resultCode, GenericErrorParams genericErrorParams)
        {
            CheckCanceled(() =>
                {
                    _tracer.TraceWarning($"Session error: {resultCode}; {StructLogger.ToString(genericErrorParams)}");
                    ReportError(resultCode);
                }, nameof(IAccountAuthorizationSessionErrorCallback.OnSessionError));
        }

        void IAccountAuthorizationSessionCallback.OnCaptchaRequired(
            UcpCaptchaParameters captchaParameters, UcpResultCode resultCode)
        {
            CheckCanceled(() =>
            {
                // This event is only expected after a captcha-capable request has set up the
                // controller factory.
                Guard.ArgumentIsNotNull(_service.buildCaptchaController);
                _service.ErrorCode = resultCode;
                // Only the captcha parameters change; the authorization state from the existing
                // context is kept.
                _service._sessionContext = new SessionContext(captchaParameters, _service._sessionContext.State);
                // The Lazy yields one captcha controller per request, so several captcha prompts
                // for the same request share it and all replay that request.
                UserCallback.OnCaptchaRequired(
                    _service._captchaChallengeControllerFactory(_service.buildCaptchaController.Value, captchaParameters), 
                    resultCode);
            }, nameof(IAccountAuthorizationSessionCallback.OnCaptchaRequired));
        }
        
        void IAccountAuthorizationSessionCallback.OnAccountSelected(AuthorizationSessionState sessionState)
        {
            CheckCanceled(() =>
            {
                _service._sessionContext = new SessionContext(
                    _service._sessionContext?.CaptchaParameters ?? new UcpCaptchaParameters(),
                    sessionState);
                
                // Either terminal stage at selection is reported as a session error: the two
                // timeout reasons map to their own codes and any other reason, including none,
                // maps to Unexpected.
                if (sessionState.AuthStage.In([AuthStage.AuthSucceed, AuthStage.AuthFailed]))
                {
                    UserCallback.OnSessionError(sessionState.AuthFailedReason switch
                    {
                        AuthFailedReason.UnblockTimeoutNotPassed => UcpResultCode.UCPRC_UNBLOCK_TIMEOUT_NOT_REACHED,
                        AuthFailedReason.EmailConfirmationTimeoutNotPassed => UcpResultCode.UCPRC_EMAIL_CONFIRMATION_TIMEOUT_NOT_PASSED,
                        _ => UcpResultCode.Unexpected,
                    });
                }
                else
                {
                    // Any non-terminal stage is expected to be a factor check, which prompts for a
                    // secret code.
                    Guard.Assert(sessionState.AuthStage.In([AuthStage.CheckFirstFactor, AuthStage.CheckSecondFactor]));
                    UserCallback.OnAuthFactorCheck(_secretCodeChallengeControllerFactory.Value, sessionState);
                }
            }, nameof(IAccountAuthorizationSessionCallback.OnAccountSelected));
        }

        public void OnAuthFactorAccepted(AuthorizationSessionState sessionState)
        {
            CheckCanceled(() =>
            {
                // Stages other than the three listed produce no call to the user handler; this
                // handler also leaves _sessionContext unchanged.
                switch (sessionState.AuthStage)
                {
                    case AuthStage.CreateAccount:
                        UserCallback.OnCreateAccount();
                        break;
                    case AuthStage.AuthSucceed:
                        break;
                    // Accepting the first factor can move the session to the second factor, which
                    // prompts again with the same controller.
                    case AuthStage.CheckSecondFactor:
                        UserCallback.OnAuthFactorCheck(_secretCodeChallengeControllerFactory.Value, sessionState);
                        break;
                }
            }, nameof(OnAuthFactorAccepted));
        }

        public void OnWrongSecretCode(AuthorizationSessionState sessionState)
        {
            CheckCanceled(() =>
            {
                // The same controller is passed back so the user can retry the code or request a
                // new one.
                UserCallback.OnAuthFactorCheckError(_secretCodeChallengeControllerFactory.Value, sessionState);
            }, nameof(OnWrongSecretCode));

        }

        public void OnAuthFactorChanged(AuthorizationSessionState sessionState)
        {
            CheckCanceled(() =>
            {
                // The stored state is refreshed before the prompt, keeping existing captcha
                // parameters or an empty set if no context exists yet.
                _service._sessionContext = new SessionContext(_service._sessionContext?.CaptchaParameters ?? new UcpCaptchaParameters(),
                    sessionState);
                Guard.Assert(sessionState.AuthStage.In([AuthStage.CheckFirstFactor, AuthStage.CheckSecondFactor]));
                UserCallback.OnAuthFactorCheck(_secretCodeChallengeControllerFactory.Value, sessionState);
            }, nameof(OnAuthFactorChanged));
        }

        public void OnAuthFactorChangedError(UcpResultCode resultCode)
        {
            CheckCanceled(() =>
            {
                ReportError(resultCode);
            }, nameof(OnAuthFactorChangedError));
        }

        public void OnCredentialsError(UcpResultCode errorCode, Option<AuthorizationSessionState> optionalSessionState)
        {
            // Only the error code reaches the user handler; the optional session state is not
            // forwarded.
            CheckCanceled(() => UserCallback.OnCredentialsError(errorCode), nameof(OnCredentialsError));
        }

        public void OnAccountStateReceived(AccountStateResponse accountState)
        {
            CheckCanceled(() =>
            {
                // AccountNotExist leads to OnCreateAccount and the other statuses reach the screen
                // with no callback.
                switch (accountState.AccountRegistrationStatus)
                {
                    case AccountRegistrationStatus.AccountNotExist:
                        UserCallback.OnCreateAccount();
                        break;
                    case AccountRegistrationStatus.AccountExist: 
                        break;
                    case AccountRegistrationStatus.AccountLocked: break;
                }
            }, nameof(OnAccountStateReceived));
        }

        /// <summary>
        /// Tokens are passed straight through to the user handler inside CheckCanceled.
        /// </summary>
        public void OnAuthorized(AuthenticationToken token) => 
            CheckCanceled(() => UserCallback.OnAuthorized(token), nameof(OnAuthorized));

        public void OnAccountCreated(AuthenticationToken token) =>
            CheckCanceled(() => UserCallback.OnAccountCreated(token), nameof(OnAccountCreated));
        
        
        //
        // Error handling
        //
        private void ReportError(UcpResultCode errorCode)
        {
            // The code is recorded on the service immediately, while the user notification is
            // queued through the service's DoAfterSessionCreated.
            _service.ErrorCode = errorCode;
            DoAfterSessionCreated(() => UserCallback.OnSessionError(errorCode));
        }

        //
        // Накладки на сервис
        //
        private IUcpAccountAuthorizationSessionHandler UserCallback => _service.UserCallback;
        private void DoAfterSessionCreated(Action action) => _service.DoAfterSessionCreated(action);
    }
        
    //
    // ISecretCodeChallengeController
    //
    private sealed class SecretCodeChallengeController(
        AccountAuthorizationSessionService service) : ISecretCodeChallengeController
    {
        private AccountAuthorizationSessionService _service = service;
        
        public void SendSecretCode(SecureString secretCode)
        {
            // Passing None lets DoWithSessionWithCaptcha fall back to the stored captcha answer.
            _service.CheckAuthFactor(secretCode, Option.None<CaptchaAnswer>());
        }

        public void RenewSecretCode(ISecretCodeRenewalCompleteCallback callback) => _service.ResendCodeToEmail(callback);

        public void ChangeAuthFactor(AuthFactorType authFactor)
        {
            _service.ChangeAuthFactor(authFactor);
        }
    }

    /// <summary>
    /// Appends without clearing or de-duplicating; for [Email, Password] two converted strings are
    /// added after whatever the list already holds.
    /// </summary>
    internal static void Support(IList<string> targetCollection, AuthFactorType[] authFactors)
    {
        foreach (var authFactor in authFactors)
        {
            targetCollection.Add(StructConverter.ConvertFromAuthFactorType(authFactor));
        }
    }
}
