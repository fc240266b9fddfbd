/*
 * Drives a captcha: renews a text-image captcha or submits a token.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

public interface ICaptchaController
{
    void RenewTextImageCaptcha(ITextImageCaptchaRenewalCallback callback);
    void SendCaptchaToken(CaptchaType captchaType, string captchaToken);
}
