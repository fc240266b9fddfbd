/*
 * Delivers a renewed text image captcha or an error result code.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp
{
    public interface ITextImageCaptchaRenewalCallback
    {
        void OnCaptchaRenewed(TextImageCaptcha newCaptcha);
        void OnCaptchaRenewalError(UcpResultCode error);
    }
}
