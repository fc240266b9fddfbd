/*
 * Receives either a new text-image captcha or the UCP error from renewing it.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp;

public interface ITextImageCaptchaRenewalCallback
{
    void OnCaptchaRenewed(TextImageCaptcha newCaptcha);
    void OnCaptchaRenewalError(UcpResultCode error);
}
