/*
 * Runs account registration over a sign-up session, reusing the session and captcha handling of
 * UcpSignSessionServiceBase. BeginSession asks the account accessor for a sign-up session, and
 * SessionCreated hands it to OnSessionCreated. SignUp and SendCaptchaToken then call CreateAccount
 * on that session through DoWithSession. The registration data last submitted is kept in
 * AccountData, which SignUp, RetrySignUp, SendCaptchaToken and the success callbacks all share.
 * Errors are mapped through the result-code provider into ErrorCode, which SignUp later reads to
 * choose the captcha code it reports.
 */
using System;

using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Shared.Ucp.Services;

public abstract class UcpRegistrationServiceBase : UcpSignSessionServiceBase<IUcpRegistrationSessionCallback, ISignUpSession, UcpAccountRegistrationData>
{
    protected UcpRegistrationServiceBase(IUcpRegistrationSessionCallback userCallback, IUcpAccountAccessor accountAccessor, IUcpResultCode<UcpResultCode> resultCode)
        : base(userCallback, resultCode)
    {
        Guard.ArgumentIsNotNull(userCallback);
        Guard.ArgumentIsNotNull(resultCode);

        _accountAccessor = accountAccessor;
        _resultCode      = resultCode;

        // AccountData starts as an empty object so SetCorporateAccount and RetrySignUp have
        // something to modify before any SignUp call.
        AccountData = new UcpAccountRegistrationData();

        Reset();
    }

    public void SignUp(UcpAccountRegistrationData registrationData)
    {
        // Stored before the session action, so RetrySignUp and SendCaptchaToken later work on this
        // same object.
        AccountData = registrationData;

        DoWithSession(session =>
            {
                // With a captcha pending and no token, no account is created. The flag is cleared
                // first, so the next SignUp goes straight to CreateAccount.
                if (ShouldShowSessionCaptcha && string.IsNullOrWhiteSpace(registrationData.CaptchaToken))
                {
                    ShouldShowSessionCaptcha = false;
                    // If the last signup error was mapped to WrongCaptchaResponse, that code is
                    // reported; any other ErrorCode reports CaptchaRequried instead.
                    var ucpResultCode = _resultCode.Equals(ErrorCode, _resultCode.WrongCaptchaResponse)
                                            ? _resultCode.WrongCaptchaResponse
                                            : _resultCode.CaptchaRequried;
                    OnCaptchaRequired(CaptchaParameters, ucpResultCode);
                    return;
                }

                LastAsyncOperation = session.CreateAccount(CancellableCallback, registrationData);
            });
    }

    public void RetrySignUp()
    {
        SignUp(AccountData);
    }

    public void SetCorporateAccount(bool isCorporate = true)
    {
        // Changes the stored data in place, so it takes effect on the next RetrySignUp or
        // SendCaptchaToken; a later SignUp with new data replaces the whole object.
        AccountData.IsCorporateAccount = isCorporate;
    }

    public override void SendCaptchaToken(CaptchaType captchaType, string recognized)
    {
        DoWithSession(session =>
            {
                // The captcha answer is written into AccountData and CreateAccount is called
                // directly, skipping the captcha check in SignUp.
                AccountData.CaptchaType  = captchaType;
                AccountData.CaptchaToken = recognized;

                LastAsyncOperation = session.CreateAccount(CancellableCallback, AccountData);
            });
    }

    public override void OnAccountCreated()
    {
        DoAfterSessionCreated(() => UserCallback.OnAccountCreated(AccountData));
    }

    public override void OnSignupCompleted()
    {
        DoAfterSessionCreated(() => UserCallback.OnRegistrationCompleted(AccountData));
    }

    public override void OnSignupError(int resultCode)
    {
        // ErrorCode is recorded before OnSessionError so that a following SignUp can see a
        // WrongCaptchaResponse result; OnSessionError still receives the raw int.
        ErrorCode = _resultCode.Cast(resultCode);
        OnSessionError(resultCode);
    }

    public override void OnCredentialsError(int resultCode)
    {
        DoAfterSessionCreated(() =>
            {
                // The base handler runs before ErrorCode is replaced, and the user callback then
                // receives the mapped code.
                base.OnCredentialsError(resultCode);
                ErrorCode = _resultCode.Cast(resultCode);
                UserCallback.OnCredentialsError(ErrorCode);
            });
    }

    public override void SessionCreated(UcpCaptchaParameters sessionParameters, ISignUpSession session)
    {
        OnSessionCreated(sessionParameters, session);
    }

    /// <summary>
    /// Only sign-up sessions are handled: this overload and each sign-in, secret-code and
    /// auth-factor callback below throw NotSupportedException.
    /// </summary>
    public override void SessionCreated(UcpCaptchaParameters sessionParameters, ISignInSession session)
    {
        throw new NotSupportedException();
    }

    public override void OnLoginCompleted()
    {
        throw new NotSupportedException();
    }

    public override void OnLoginError(int resultCode)
    {
        throw new NotSupportedException();
    }

    public override void OnLogoff(int resultCode)
    {
        throw new NotSupportedException();
    }

    public override void OnSecretCodeRequired(SecretCodeParams secretCode)
    {
        throw new NotSupportedException();
    }

    public override void OnSecretCodeRequired2(AuthFactorParams authFactor)
    {
        throw new NotSupportedException();
    }

    public override void OnSecredCodeError(int resultCode, Framework.Eka.Optional.Option<SecretCodeParams> secretCode)
    {
        throw new NotSupportedException();
    }

    public override void OnSecredCodeRenewed(SecretCodeParams secretCode)
    {
        throw new NotSupportedException();
    }

    public override void OnSecredCodeRenewed2(AuthFactorParams authFactor)
    {
        throw new NotSupportedException();
    }

    public override void OnSecredCodeRenewalError(int error)
    {
        throw new NotSupportedException();
    }

    public override void OnAuthFactorChanged(AuthFactorParams authFactor)
    {
        throw new NotSupportedException();
    }

    public override void OnAuthFactorChanged2(AuthFactorChangedResult result)
    {
        throw new NotSupportedException();
    }

    public override void OnAuthFactorChangedError(int error)
    {
        throw new NotSupportedException();
    }

    protected override void BeginSession()
    {
        // Session creation is asynchronous, with CancellableCallback as its callback, and the
        // pending operation is kept in LastAsyncOperation.
        LastAsyncOperation = _accountAccessor.CreateSignUpSessionAsync(CancellableCallback);
        UcpSessionServiceBase<IUcpRegistrationSessionCallback, IUcpSessionCallback, ISignUpSession>.Trace.TraceInformation("Create sign-up session(register)");
    }

    protected override void OnCaptchaRequired(UcpCaptchaParameters captchaParameters, UcpResultCode resultCode)
    {
        DoAfterSessionCreated(() => UserCallback.OnRegistrationCaptchaRequired(captchaParameters, resultCode));
    }

    private readonly IUcpAccountAccessor                                                           _accountAccessor;
    private readonly IUcpResultCode<UcpResultCode> _resultCode;
}
