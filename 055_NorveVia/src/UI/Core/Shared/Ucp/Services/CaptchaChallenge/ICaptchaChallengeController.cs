/*
 * Holds the active captcha challenge: ChallengeChanged gives the new source, SendToken submits a
 * token, CancelChallenge drops it, and ProvideCaptchaChallenge returns a source asynchronously.
 */
using NorveVia.UI.Core.Shared.Ucp;
using System.Threading.Tasks;

namespace NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge
{
    public interface ICaptchaChallengeController
    {
        event System.Action<ICaptchaChallengeSource> ChallengeChanged;

        void SendToken(CaptchaType captchaType, string captchaToken);
        void CancelChallenge();

        Task<ICaptchaChallengeSource> ProvideCaptchaChallenge();
    }
}
