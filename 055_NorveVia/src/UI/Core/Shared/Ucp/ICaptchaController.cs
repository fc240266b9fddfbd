/*
 * Renews a text image captcha through a callback, and sends a token with its captcha type.
 */
using NorveVia.UI.Core.Shared.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp
{
    public interface ICaptchaController
    {
        void RenewTextImageCaptcha(ITextImageCaptchaRenewalCallback callback);

        void SendCaptchaToken(CaptchaType captchaType, string captchaToken);
    }
}
