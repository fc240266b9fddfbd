/*
 * Exposes a captcha challenge to the UI. Events report loading, error changes, a received token
 * string and renew requests. Properties expose the load flags, the current error and the captcha
 * type.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;

public interface ICaptchaChallengeSource
{
    event EventHandler ChallengeLoaded;
    event EventHandler<ErrorDescription> ErrorCodeChanged;
    event EventHandler<string> TokenReceived;

    /// <summary>
    /// Событие, информирующее о запросе обновления капчи.
    /// </summary>
    event EventHandler? CaptchaRenewRequested;

    bool IsChallengeLoaded { get; }
    bool IsCaptchaLoaded { get; }

    UcpResultCode Error { get; }

    CaptchaType Type { get; }
}
