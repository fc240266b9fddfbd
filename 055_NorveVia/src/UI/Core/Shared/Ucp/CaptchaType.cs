/*
 * Captcha kinds; Unknown is zero, so an unset type reads as Unknown.
 */
namespace NorveVia.UI.Core.Shared.Ucp
{
    public enum CaptchaType
    {
        Unknown,
        textImage,
        hCaptcha
    }
}
