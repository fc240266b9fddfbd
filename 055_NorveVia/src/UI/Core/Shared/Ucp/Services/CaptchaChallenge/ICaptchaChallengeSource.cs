/*
 * State of one captcha challenge: loaded flags for challenge and captcha, an error code and the
 * type, with events for loading, error changes, a received token and renewal requests.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;
using System;
namespace NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge
{
    public interface ICaptchaChallengeSource
    {
        bool IsChallengeLoaded { get; }
        bool IsCaptchaLoaded { get; }

        event EventHandler ChallengeLoaded;

        UcpResultCode Error { get; }

        event EventHandler<ErrorDescription> ErrorCodeChanged;

        CaptchaType Type { get; }

        event EventHandler<string> TokenReceived;

        event EventHandler CaptchaRenewRequested;
    }
}
