/*
 * Runs a sign-in session. It creates the session through the account accessor, then sends user
 * actions to it: credentials, secret code, captcha answer, factor change and code renewal. Session
 * notifications first record ErrorCode, SecretCodeParams or AuthFactorParams, then call the user
 * callback. Those calls are deferred until session creation has succeeded. One stored AccountData
 * object carries the values between steps so that retries can reuse them. Sign-up,
 * account-creation and logoff notifications throw NotSupportedException.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.UI.Core.Shared.Ucp;

public abstract class UcpLoginServiceBase : UcpSignSessionServiceBase<IUcpLoginSessionCallback, ISignInSession, UcpLoginData>
{
    private readonly IUcpAccountAccessor _accountAccessor;
    /// <summary>
    /// Used to compare raw int result codes against known outcomes and to cast them to
    /// UcpResultCode.
    /// </summary>
    private readonly IUcpResultCode<UcpResultCode> _resultCodeConverter;

    protected UcpLoginServiceBase(IUcpLoginSessionCallback userCallback, IUcpAccountAccessor accountAccessor, IUcpResultCode<UcpResultCode> resultCode)
        : base(userCallback, resultCode)
    {
        Guard.ArgumentIsNotNull(accountAccessor);
        Guard.ArgumentIsNotNull(resultCode);

        _accountAccessor = accountAccessor;
        _resultCodeConverter = resultCode;

        // Starts with empty data so that setters and RetrySignIn have an object to work on before
        // the first SignIn. Reset then clears session state and arms a fresh lazy session
        // creation.
        AccountData = new UcpLoginData();
        Reset();
    }

    public void SignIn(UcpLoginData loginData)
    {

        // Stored so that later captcha, secret-code and retry calls send this same object.
        AccountData = loginData;

        DoWithSession(session =>
        {
            // If a session captcha is pending and the request has no token, the service asks for a
            // captcha instead of signing in. Clearing the flag lets the next call go through. The
            // reported code stays WrongCaptchaResponse when that was the last error, and otherwise
            // becomes CaptchaRequried.
            if (ShouldShowSessionCaptcha && string.IsNullOrWhiteSpace(loginData.CaptchaToken))
            {
                ShouldShowSessionCaptcha = false;
                var errorCode = _resultCodeConverter.Equals(ErrorCode, _resultCodeConverter.WrongCaptchaResponse) ? _resultCodeConverter.WrongCaptchaResponse : _resultCodeConverter.CaptchaRequried;
                OnCaptchaRequired(CaptchaParameters, errorCode);
            }
            else
            {
                // This block lambda returns nothing, so it uses the Action overload and assigns
                // LastAsyncOperation itself.
                LastAsyncOperation = session.SignIn(CancellableCallback, loginData);
            }
        });

    }

    public void SendSecretCode(string secretCode)
    {
        DoWithSession(session =>
        {
            // The code is kept in AccountData so that RetrySignIn can send it again.
            AccountData.SecretCode = secretCode;
            return session.SendSecretCode(CancellableCallback, AccountData);
        });
    }

    public void ChangeAuthFactor(AuthFactorType factor)
    {
        DoWithSession(session =>
        {
            AccountData.ActiveAuthFactor = factor;
            return session.ChangeAuthFactor(CancellableCallback, factor.ConvertFromAuthFactorType());
        });
    }

    public override void SendCaptchaToken(CaptchaType captchaType, string recognized)
    {
        DoWithSession(session =>
        {
            AccountData.CaptchaType = captchaType;
            AccountData.CaptchaToken = recognized;

            // The captcha answer is sent back through a full SignIn with the stored credentials.
            return session.SignIn(CancellableCallback, AccountData);
        });
    }

    public void RetrySignIn()
    {
        // Once a secret code has been entered, a retry sends that code again instead of repeating
        // the credential step.
        if (AccountData.SecretCode.IsNotNullOrWhiteSpace())
        {
            SendSecretCode(AccountData.SecretCode);
        }
        else
        {
            SignIn(AccountData);
        }
    }

    public void SetLogin(string daldarioId) => AccountData.Login = daldarioId;

    public void RenewSecretCode(ISecretCodeRenewalCompleteCallback callback)
    {
        // The token comes from the current source, which Reset cancels, so a renewal result that
        // arrives after a reset can be filtered out.
        var cancellationToken = GetCancellationToken();
        DoWithSession(session => session.RenewSecretCode(new CancellableSecretCodeRenewalCompleteCallback(callback, cancellationToken)));
    }

    public override void OnLoginCompleted()
    {
        DoAfterSessionCreated(
            () =>
            {
                ErrorCode = _resultCodeConverter.Success;
                UserCallback.OnLoginCompleted();
            });
    }

    public override void OnLoginError(int resultCode)
    {
        // Routes by code. BadCredentials goes to the credentials path. WantedSecretCode and
        // WrongSecretCode go to the secret-code path. Every other code goes to the session error
        // path.
        ErrorCode = _resultCodeConverter.Cast(resultCode);
        Tracer.TraceInformation($"{nameof(OnLoginError)} {ErrorCode}");

        if (_resultCodeConverter.Equals(resultCode, _resultCodeConverter.BadCredentials))
        {
            OnCredentialsError(resultCode);
        }
        else if (_resultCodeConverter.Equals(resultCode, _resultCodeConverter.WantedSecretCode)
            || _resultCodeConverter.Equals(resultCode, _resultCodeConverter.WrongSecretCode))
        {
            // None means the secret-code path keeps and reports the params stored by an earlier
            // OnSecretCodeRequired.
            OnSecredCodeError(resultCode, Option<SecretCodeParams>.None);
        }
        else
        {
            OnSessionError(resultCode);
        }
    }

    public override void OnCredentialsError(int resultCode)
    {
        DoAfterSessionCreated(
            () =>
            {
                // The base handler runs first. ErrorCode is then set from this result code before
                // the user is notified.
                base.OnCredentialsError(resultCode);
                ErrorCode = _resultCodeConverter.Cast(resultCode);
                UserCallback.OnWrongCredentials(ErrorCode);
            });
    }

    public override void OnSecretCodeRequired(SecretCodeParams secretCode)
    {
        DoAfterSessionCreated(
            () =>
            {
                ErrorCode = _resultCodeConverter.Success;
                SecretCodeParams = Option.Some(secretCode);
                UserCallback.OnSecretCodeRequired(AccountData, secretCode);
            });
    }

    public override void OnSecretCodeRequired2(AuthFactorParams authFactor)
    {
        DoAfterSessionCreated(
            () =>
            {
                ErrorCode = _resultCodeConverter.Success;
                AuthFactorParams = Option.Some(authFactor);
                // The nested code params are stored as well, so a later secret-code error reports
                // the current factor's timing.
                SecretCodeParams = Option.Some(authFactor.SecretCodeParams);
                UserCallback.OnSecretCodeRequired2(AccountData, authFactor);
            });
    }

    public override void OnSecredCodeError(int resultCode, Option<SecretCodeParams> secretCode)
    {
        // The stored params are replaced only when the caller supplies new ones.
        if(secretCode.HasValue)
        {
            SecretCodeParams = secretCode;
        }

        ErrorCode = _resultCodeConverter.Cast(resultCode);

        // Wrong, expired and attempts-exceeded codes go to OnWrongSecretCode. Any other code, such
        // as WantedSecretCode from OnLoginError, goes to OnSecretCodeError.
        if (_resultCodeConverter.Equals(resultCode, _resultCodeConverter.WrongSecretCode)
            || _resultCodeConverter.Equals(resultCode, _resultCodeConverter.SecretCodeExpired)
            || _resultCodeConverter.Equals(resultCode, _resultCodeConverter.SecretCodeAttemptsExceeded))
        {
            // SecretCodeParams.Value is read when the deferred action runs, not when this method
            // is called.
            DoAfterSessionCreated(() => UserCallback.OnWrongSecretCode(AccountData, SecretCodeParams.Value, ErrorCode));
        }
        else
        {
            DoAfterSessionCreated(() => UserCallback.OnSecretCodeError(AccountData, SecretCodeParams.Value, ErrorCode));
        }
    }

    public override void SessionCreated(UcpCaptchaParameters sessionParameters, ISignInSession session) => OnSessionCreated(sessionParameters, session);

    /// <summary>
    /// Both factor-change notifications reuse the secret-code-required path, so they update the
    /// same stored state.
    /// </summary>
    public override void OnAuthFactorChanged(AuthFactorParams authFactor) => OnSecretCodeRequired2(authFactor);

    public override void OnAuthFactorChanged2(AuthFactorChangedResult result) => OnSecretCodeRequired2(result.AuthFactorParams.Convert());

    public override void OnAuthFactorChangedError(int error)
    {
        ErrorCode = _resultCodeConverter.Cast(error);
        DoAfterSessionCreated(() => UserCallback.OnChangeAuthFactorError(ErrorCode));
    }

    /// <summary>
    /// A login service handles only sign-in sessions, so sign-up notifications are rejected.
    /// </summary>
    public override void SessionCreated(UcpCaptchaParameters sessionParameters, ISignUpSession session) => throw new System.NotSupportedException();

    public override void OnAccountCreated() => throw new System.NotSupportedException();

    public override void OnSignupCompleted() => throw new System.NotSupportedException();

    public override void OnSignupError(int resultCode) => throw new System.NotSupportedException();

    public override void OnLogoff(int resultCode) => throw new System.NotSupportedException();

    protected override void BeginSession()
    {
        // The operation is kept so that Reset can cancel a creation that is still pending.
        LastAsyncOperation = _accountAccessor.CreateSignInSessionAsync(CancellableCallback);
        Tracer.TraceInformation("Create sign-in session(login)");
    }

    /// <summary>
    /// The captcha request reaches the user only after the session exists.
    /// </summary>
    protected override void OnCaptchaRequired(UcpCaptchaParameters captchaParameters, UcpResultCode resultCode)
    {
        DoAfterSessionCreated(() => UserCallback.OnLoginCaptchaRequired(captchaParameters, resultCode));
    }
}
