/*
 * Shared handling for native session-creation results. A failure code goes to the managed
 * callback's SessionCreationError. A success is turned into captcha parameters plus a managed
 * session built by the subclass through MakeSession. The sign-in and sign-up creation callbacks
 * both route through SessionCreated.
 */
using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;


namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback
{
    public abstract class CreateSessionCompletionCallbackBase<TManagedSession, TNativeSession> : UcpCallbackBase
        where TManagedSession : ICaptchaSession
        where TNativeSession : ISessionBase
    {
        protected abstract TManagedSession MakeSession(TNativeSession nativeSession);

        protected CreateSessionCompletionCallbackBase(ICreateSessionCallback<UcpCaptchaParameters, TManagedSession> callback)
        {
            _callback = Guard.EnsureArgumentIsNotNull(callback);
            // The native session interface's type name labels the trace lines.
            _sessionName = typeof(TNativeSession).Name;
        }

        protected bool SessionCreated(int resultCode, SessionParams info, TNativeSession session)
        {
            // On failure, info and session are neither checked nor used, so they may be null on
            // this path.
            if (resultCode != (int)UcpResultCode.Success)
            {
                Tracer.TraceWarning($"{_sessionName} session created error, resultCode = {resultCode}");
                _callback.SessionCreationError(resultCode);
                return true;
            }

            Guard.ArgumentIsNotNull(info);
            Guard.ArgumentIsNotNull(session);

            Tracer.TraceInformation($"{_sessionName} session successfully created ({resultCode}, {StructLogger.ToString(info)}, {session.GetHashCode()})");
            // A null service list becomes an empty array and a missing captcha gives empty image
            // bytes, so neither argument to UcpCaptchaParameters is null.
            var captchaSettings = info.AvailableCaptchaServices?.Select(settings => new CaptchaServiceSettings
            {
                Type = StructConverter.ToCaptchaType(settings.CaptchaType),
                SiteKeyToken = settings.HCaptchaSitekey
            }).ToArray();

            var parameters = new UcpCaptchaParameters(captchaSettings ?? Array.Empty<CaptchaServiceSettings>(),
                                    info.Captcha?.CaptchaProperty ?? Array.Empty<byte>());

            // MakeSession runs only after the guards have passed, so subclasses receive a non-null
            // native session.
            _callback.SessionCreated(parameters, MakeSession(session));
            return true;
        }

        private readonly string _sessionName;
        private readonly ICreateSessionCallback<UcpCaptchaParameters, TManagedSession> _callback;
    }
}
