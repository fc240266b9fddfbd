/*
 * Adapts native session-completion notifications into calls on an IUcpSessionCallback and on
 * abstract hooks a subclass supplies. Success runs OnReceivedUserAuthenticationImpl and then
 * OnSuccessCallback with the login captured at construction and the received token. Plain errors
 * go to OnErrorImpl, while captcha and credentials errors are forwarded straight to Callback.
 */
using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;


namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback
{
    public abstract class BaseSessionCompletedCallback : UcpCallbackBase, ITwoFactorSessionCompleteCallback, ISessionCompleteCallback
    {
        protected abstract void OnReceivedUserAuthenticationImpl();

        protected abstract bool OnSuccessCallback(string accountId, string uisToken);

        protected abstract void OnErrorImpl(int resultCode);

        protected abstract void OnSuccessImpl();

        protected BaseSessionCompletedCallback(IUcpSessionCallback callback, UcpAccountData credentials)
        {
            Guard.ArgumentIsNotNull(callback);
            Guard.ArgumentIsNotNull(credentials);

            // Only the login is kept; it is paired with the token in OnSuccess.
            _accountId = credentials.Login;

            Callback = callback;
        }

        protected IUcpSessionCallback Callback { get; }

        bool ISessionCompleteCallback.OnSuccess(UserAuthentication authentication)
        {
            Guard.ArgumentIsNotNull(authentication);
            // A missing or empty token fails the guard before either hook runs.
            Guard.ArgumentIsNotNullOrEmpty(authentication.UisToken);

            TraceInfo($".OnSuccess({StructLogger.ToString(authentication)})");

            OnReceivedUserAuthenticationImpl();
            // Here the result is the subclass's answer, whereas the other handlers in this class
            // return true.
            return OnSuccessCallback(_accountId, authentication.UisToken);
        }

        bool ISessionCompleteCallback.OnError(int resultCode)
        {
            TraceInfo($".OnError({StructLogger.ToString(resultCode)})");

            OnErrorImpl(resultCode);
            return true;
        }

        bool ITwoFactorSessionCompleteCallback.OnCaptchaError(int resultCode, CaptchaErrorParams errorParams)
        {
            TraceInfo($".OnCaptchaError({StructLogger.ToString(resultCode)}, {StructLogger.ToString(errorParams)})");
            // Each available captcha service becomes a CaptchaServiceSettings with its converted
            // type and site key; no image bytes are sent, so the captcha payload is an empty
            // array.
            Callback.OnCaptchaError(resultCode,
                new UcpCaptchaParameters(errorParams.AvailableCaptchaServices.Select(
                    captchaService => new CaptchaServiceSettings()
                    {
                        Type = StructConverter.ToCaptchaType(captchaService.CaptchaType),
                        SiteKeyToken = captchaService.HCaptchaSitekey
                    }).ToList(),
                    Array.Empty<byte>()
                ));
            return true;
        }

        bool ITwoFactorSessionCompleteCallback.OnCredentialsError(int resultCode, CredentialsErrorParams error)
        {
            TraceInfo($".OnCredentialsError({StructLogger.ToString(resultCode)}, {StructLogger.ToString(error)})");

            // The credentials error details are only traced; just the code is forwarded.
            Callback.OnCredentialsError(resultCode);
            return true;
        }

        private readonly string _accountId;
    }
}
