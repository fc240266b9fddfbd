/*
 * Drives a captcha challenge: the UI awaits a challenge source, then submits a solved token or
 * cancels.
 */
using System.Threading.Tasks;

namespace NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;

public interface ICaptchaChallengeController
{
    event System.Action<ICaptchaChallengeSource> ChallengeChanged;

    void SendToken(CaptchaType captchaType, string captchaToken);
    void CancelChallenge();
    Task<ICaptchaChallengeSource> ProvideCaptchaChallenge();
}
