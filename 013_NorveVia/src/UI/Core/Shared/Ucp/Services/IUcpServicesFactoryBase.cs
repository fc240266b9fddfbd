/*
 * Creates a captcha challenge controller from a captcha controller and the captcha parameters.
 */
using NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;

namespace NorveVia.UI.Core.Shared.Ucp.Services;

public interface IUcpServicesFactoryBase
{
    ICaptchaChallengeController CreateCaptchaChallengeController(ICaptchaController captchaController, UcpCaptchaParameters captchaParameters);
}
