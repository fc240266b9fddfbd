/*
 * Renews a text image captcha, reporting through the callback and returning an ICancellable.
 */
namespace NorveVia.UI.Core.Shared.Ucp
{
    public interface ICaptchaSession
    {
        ICancellable RenewTextImageCaptcha(ITextImageCaptchaRenewalCallback callback);
    }
}
