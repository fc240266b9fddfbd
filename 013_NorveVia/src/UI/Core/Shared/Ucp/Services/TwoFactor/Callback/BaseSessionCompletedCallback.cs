/*
 * Base for two-factor session completion callbacks. The account login is captured at construction.
 * On success the handler checks the received authentication, runs a subclass hook, and then lets
 * the subclass finish with the login and the UisToken, returning the subclass's answer. Generic
 * errors go to a subclass hook, while captcha and credentials errors are forwarded straight to the
 * session callback with the raw result code.
 */
using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;

/// <summary>
/// Handles asynchronous completion of user account 2FA,
/// as well as the retrieval of session tokens
/// </summary>
public abstract class BaseSessionCompletedCallback: UcpCallbackBase,
                                                    ITwoFactorSessionCompleteCallback
{
   /// <summary>
   /// Login taken from the constructor's credentials; it is the account id passed to
   /// OnSuccessCallback after a successful session.
   /// </summary>
   private readonly string _accountId;
   protected IUcpSessionCallback Callback { get; }
   /// <summary>
   /// Subclass hook that runs on success after the authentication has been checked and traced, and
   /// before OnSuccessCallback.
   /// </summary>
   protected abstract void OnReceivedUserAuthenticationImpl();
   protected abstract bool OnSuccessCallback(string accountId,
                                             string uisToken);
   protected abstract void OnErrorImpl(int   resultCode);
   protected abstract void OnSuccessImpl();

   protected BaseSessionCompletedCallback(IUcpSessionCallback callback,
                                          UcpAccountData      credentials)
   {
      Guard.ArgumentIsNotNull(callback);
      Guard.ArgumentIsNotNull(credentials);
      _accountId = credentials.Login;
      Callback = callback;
   }

   /// <summary>
   /// Order matters here: the authentication and its UisToken are guarded first, then
   /// OnReceivedUserAuthenticationImpl runs, and only then OnSuccessCallback. The value
   /// OnSuccessCallback returns, not a fixed true, goes back to the native caller.
   /// </summary>
   bool ISessionCompleteCallback.OnSuccess(UserAuthentication authentication)
   {
      Guard.ArgumentIsNotNull(authentication);
      Guard.ArgumentIsNotNullOrEmpty(authentication.UisToken);
      Tracer.TraceMethodInfo(StructLogger.ToString(authentication),
                             nameof(ISessionCompleteCallback.OnSuccess));
      OnReceivedUserAuthenticationImpl();
      return OnSuccessCallback(_accountId,
                               authentication.UisToken);
   }

   /// <summary>
   /// Generic errors are not sent to Callback here; the subclass decides what to do in OnErrorImpl.
   /// </summary>
   bool ISessionCompleteCallback.OnError(int resultCode)
   {
      Tracer.TraceWarning(StructLogger.ToString(resultCode));
      OnErrorImpl(resultCode);
      return true;
   }

   bool ITwoFactorSessionCompleteCallback.OnCaptchaError(int             resultCode,
                                                         CaptchaErrorParams errorParams)
   {
      Tracer.TraceMethodWarning($"{resultCode.ToString()}, {errorParams}",
                                nameof(ITwoFactorSessionCompleteCallback.OnCaptchaError));
      // Captcha services are mapped as in the authorization-session captcha handler, but the
      // result code stays an int and reaches Callback without conversion.
      Callback.OnCaptchaError(resultCode,
                              new UcpCaptchaParameters(errorParams.AvailableCaptchaServices
                                                                  .Select(captchaService => new CaptchaServiceSettings
                                                                                            {
                                                                                               Type         = StructConverter.ToCaptchaType(captchaService.CaptchaType),
                                                                                               SiteKeyToken = captchaService.HCaptchaSitekey
                                                                                            })
                                                                  .ToList(),
                                                               Array.Empty<byte>()));
      return true;
   }

   bool ITwoFactorSessionCompleteCallback.OnCredentialsError(int                    resultCode,
                                                             CredentialsErrorParams error)
   {
      Tracer.TraceMethodWarning($"{resultCode.ToString()}, {error}",
                                nameof(ITwoFactorSessionCompleteCallback.OnCredentialsError) );
      // Only the result code reaches Callback; the credentials error parameters are used for the
      // trace alone.
      Callback.OnCredentialsError(resultCode);
      return true;
   }
}
