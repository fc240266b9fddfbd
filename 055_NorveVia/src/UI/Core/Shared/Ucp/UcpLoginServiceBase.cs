/*
 * Drives a sign-in exchange with a UCP sign-in session. Public calls such as SignIn,
 * SendSecretCode, ChangeAuthFactor and SendCaptchaToken first store their input in AccountData.
 * They then run the matching session request once the session exists, passing CancellableCallback
 * for the reply. Replies arrive through the On... overrides, which record ErrorCode,
 * SecretCodeParams and AuthFactorParams and forward to the user callback only after session
 * creation has finished. AccountData is the shared state that lets RetrySignIn and captcha
 * resubmission replay the last request, while the sign-up and logoff callbacks throw
 * NotSupportedException.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Eka;
using Optional = NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using UcpResultCode = NorveVia.Platform.NativeInterop.Eka.Ucp.UcpResultCode;

namespace NorveVia.UI.Core.Shared.Ucp
{
  public abstract class UcpLoginServiceBase : UcpSignSessionServiceBase<IUcpLoginSessionCallback, ISignInSession, UcpLoginData>
  {
    /// <summary>
    /// Reset runs last, after AccountData exists and after the base constructors have built the
    /// callback wrapper that Reset cancels and replaces; the session itself is only created on
    /// first use.
    /// </summary>
    protected UcpLoginServiceBase(IUcpLoginSessionCallback userCallback, IUcpAccountAccessor accountAccessor, IUcpResultCode<UcpResultCode> resultCode)
      : base(userCallback, resultCode)
    {
      Guard.ArgumentIsNotNull(accountAccessor, nameof(accountAccessor));
      Guard.ArgumentIsNotNull(resultCode, nameof(resultCode));
      _accountAccessor = accountAccessor;
      _resultCodeConverter = resultCode;
      AccountData = new UcpLoginData();
      Reset();
    }

    public void SignIn(UcpLoginData loginData)
    {
      // The caller's object becomes the shared AccountData, so later SendSecretCode,
      // SendCaptchaToken and RetrySignIn add to and resend this same instance.
      AccountData = loginData;

      DoWithSession(session =>
      {
        // True when the session asked for a captcha at creation but this request carries no token
        // (null or whitespace); such an attempt is turned into a captcha prompt instead of a
        // server call.
        var captchaNotProvided = ShouldShowSessionCaptcha && !loginData.CaptchaToken.IsNotNullOrWhiteSpace();
        if (captchaNotProvided)
        {
          // Clearing the flag limits the prompt from session parameters to one: with
          // IsCaptchaRequired true, a first tokenless SignIn prompts, and a second tokenless
          // SignIn goes straight to session.SignIn.
          ShouldShowSessionCaptcha = false;
          // If the last recorded error was a rejected captcha, the prompt reports that code;
          // otherwise it reports that a captcha is required.
          var resultCode = _resultCodeConverter.Equals(ErrorCode, _resultCodeConverter.WrongCaptchaResponse)
            ? _resultCodeConverter.WrongCaptchaResponse
            : _resultCodeConverter.CaptchaRequried;
          OnCaptchaRequired(CaptchaParameters, resultCode);
        }
        else
        {
          LastAsyncOperation = session.SignIn(CancellableCallback, loginData);
        }
      });
    }

    public void SendSecretCode(string secretCode)
    {
      DoWithSession(session =>
      {
        // The code is kept in AccountData before sending, so RetrySignIn later sees it and replays
        // this step instead of the credentials.
        AccountData.SecretCode = secretCode;
        LastAsyncOperation = session.SendSecretCode(CancellableCallback, AccountData);
      });
    }

    public void ChangeAuthFactor(AuthFactorType factor)
    {
      DoWithSession(session =>
      {
        // Recorded before the request so AccountData shows the chosen factor while the change is
        // pending.
        AccountData.ActiveAuthFactor = factor;
        LastAsyncOperation = session.ChangeAuthFactor(CancellableCallback, StructConverter.ConvertFromAuthFactorType(factor));
      });
    }

    public override void SendCaptchaToken(CaptchaType captchaType, string recognized)
    {
      DoWithSession(session =>
      {
        AccountData.CaptchaType = captchaType;
        AccountData.CaptchaToken = recognized;
        // Unlike SignIn, this skips the captcha-flag check and resends the stored credentials
        // together with the new token.
        LastAsyncOperation = session.SignIn(CancellableCallback, AccountData);
      });
    }

    public void RetrySignIn()
    {
      // A stored secret code means sign-in already reached the second step, so only that step is
      // replayed; otherwise the full SignIn runs again, captcha check included.
      if (AccountData.SecretCode.IsNotNullOrWhiteSpace())
      {
        SendSecretCode(AccountData.SecretCode);
      }
      else
      {
        SignIn(AccountData);
      }
    }

    public void SetLogin(string daldarioId)
    {
      AccountData.Login = daldarioId;
    }

    public void RenewSecretCode()
    {
      DoWithSession(session => LastAsyncOperation = session.RenewSecretCode(CancellableCallback));
    }

    public override void OnLoginCompleted()
    {
      DoAfterSessionCreated(() =>
        {
          ErrorCode = _resultCodeConverter.Success;
          UserCallback.OnLoginCompleted();
        }
      );
    }

    /// <summary>
    /// Sorts a login failure: bad credentials and secret-code demands or mismatches get their own
    /// handlers, and every other code goes to OnSessionError, which also resets the session.
    /// </summary>
    public override void OnLoginError(int resultCode)
    {
      ErrorCode = _resultCodeConverter.Cast(resultCode);
      Trace.TraceInformation($"{nameof(OnLoginError)} {ErrorCode}");
      if (_resultCodeConverter.Equals(resultCode, _resultCodeConverter.BadCredentials))
      {
        OnCredentialsError(resultCode);
      }
      else if (_resultCodeConverter.Equals(resultCode, _resultCodeConverter.WantedSecretCode)
               || _resultCodeConverter.Equals(resultCode, _resultCodeConverter.WrongSecretCode))
      {
        // None leaves the SecretCodeParams from the last request or renewal in place.
        OnSecredCodeError(resultCode, Optional.Option<SecretCodeParams>.None);
      }
      else
      {
        OnSessionError(resultCode);
      }
    }

    public override void OnCredentialsError(int resultCode)
    {
      DoAfterSessionCreated(() =>
        {
          // The base step clears the captcha token so that a retry does not resend it.
          base.OnCredentialsError(resultCode);

          ErrorCode = _resultCodeConverter.Cast(resultCode);
          UserCallback.OnWrongCredentials(ErrorCode);
        }
      );
    }

    public override void OnSecretCodeRequired(SecretCodeParams secretCode)
    {
      DoAfterSessionCreated(() =>
        {
          ErrorCode = _resultCodeConverter.Success;
          SecretCodeParams = Optional.Option.Some(secretCode);
          UserCallback.OnSecretCodeRequired(AccountData, secretCode);
        }
      );
    }

    public override void OnSecretCodeRequired2(AuthFactorParams authFactor)
    {
      DoAfterSessionCreated(() =>
        {
          ErrorCode = _resultCodeConverter.Success;
          AuthFactorParams = Optional.Option.Some(authFactor);
          // SecretCodeParams is filled as well because the secret-code error handlers read
          // SecretCodeParams.Value.
          SecretCodeParams = Optional.Option.Some(authFactor.SecretCodeParams);
          UserCallback.OnSecretCodeRequired2(AccountData, authFactor);
        }
      );
    }

    public override void OnSecredCodeError(int resultCode, Optional.Option<SecretCodeParams> secretCode)
    {
      if (secretCode.HasValue) 
        SecretCodeParams = secretCode;
      ErrorCode = _resultCodeConverter.Cast(resultCode);
      // Example: WrongSecretCode, SecretCodeExpired and SecretCodeAttemptsExceeded go to
      // OnWrongSecretCode, while WantedSecretCode, routed here from OnLoginError, falls through to
      // OnSecretCodeError.
      if (_resultCodeConverter.Equals(resultCode, _resultCodeConverter.WrongSecretCode)
          || _resultCodeConverter.Equals(resultCode, _resultCodeConverter.SecretCodeExpired)
          || _resultCodeConverter.Equals(resultCode, _resultCodeConverter.SecretCodeAttemptsExceeded))
      {
        DoAfterSessionCreated(() => UserCallback.OnWrongSecretCode(AccountData, SecretCodeParams.Value, ErrorCode));
      }
      else
      {
        DoAfterSessionCreated(() => UserCallback.OnSecretCodeError(AccountData, SecretCodeParams.Value, ErrorCode));
      }
    }

    public override void OnSecredCodeRenewed(SecretCodeParams secretCode)
    {
      SecretCodeParams = Optional.Option.Some(secretCode);
      DoAfterSessionCreated(() => UserCallback.OnSecretCodeRenewed(secretCode));
    }

    public override void OnSecredCodeRenewed2(AuthFactorParams authFactor)
    {
      AuthFactorParams = Optional.Option.Some(authFactor);
      SecretCodeParams = Optional.Option.Some(authFactor.SecretCodeParams);
      DoAfterSessionCreated(() => UserCallback.OnSecretCodeRenewed2(authFactor));
    }

    public override void OnSecredCodeRenewalError(int resultCode)
    {
      ErrorCode = _resultCodeConverter.Cast(resultCode);
      DoAfterSessionCreated(() => UserCallback.OnSecretCodeRenewalError(ErrorCode));
    }

    /// <summary>
    /// Stores the session and completes the creation wait, which releases the actions queued
    /// through DoWithSession and DoAfterSessionCreated.
    /// </summary>
    public override void SessionCreated(UcpCaptchaParameters sessionParameters, ISignInSession session)
    {
      OnSessionCreated(sessionParameters, session);
    }

    public override void OnAuthFactorChanged(AuthFactorParams authFactor)
    {
      // A changed factor is reported like a new second-step request, updating AuthFactorParams and
      // SecretCodeParams.
      OnSecretCodeRequired2(authFactor);
    }

    public override void OnAuthFactorChanged2(AuthFactorChangedResult result)
    {
      OnSecretCodeRequired2(StructConverter.Convert(result.AuthFactorParams));
    }

    public override void OnAuthFactorChangedError(int error)
    {
      ErrorCode = _resultCodeConverter.Cast(error);
      DoAfterSessionCreated(() => UserCallback.OnChangeAuthFactorError(ErrorCode));
    }

    public override void SessionCreated(UcpCaptchaParameters sessionParameters, ISignUpSession session)
    {
      // Only sign-in sessions are handled by this service; the sign-up and logoff callbacks below
      // throw the same way.
      throw new NotSupportedException();
    }

    public override void OnAccountCreated()
    {
      throw new NotSupportedException();
    }

    public override void OnSignupCompleted()
    {
      throw new NotSupportedException();
    }

    public override void OnSignupError(int resultCode)
    {
      throw new NotSupportedException();
    }

    public override void OnLogoff(int resultCode)
    {
      throw new NotSupportedException();
    }

    protected override void BeginSession()
    {
      // The returned operation is kept in LastAsyncOperation so that Reset can cancel a creation
      // still in progress.
      LastAsyncOperation = _accountAccessor.CreateSignInSessionAsync(CancellableCallback);
      Trace.TraceInformation("Create sign-in session(login)");
    }

    protected override void OnCaptchaRequired(UcpCaptchaParameters captchaParameters, UcpResultCode resultCode)
    {
      // Captcha prompts wait for session creation like every other user notification here.
      DoAfterSessionCreated(() => UserCallback.OnLoginCaptchaRequired(captchaParameters, resultCode));
    }

    private readonly IUcpAccountAccessor _accountAccessor;
    private readonly IUcpResultCode<UcpResultCode> _resultCodeConverter;
  }
}
