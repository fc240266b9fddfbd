/*
 * Base for captcha-capable sessions, which can renew a text-image captcha cancellably.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

public interface ICaptchaSession
{
    ICancellable RenewTextImageCaptcha(ITextImageCaptchaRenewalCallback callback);
}
