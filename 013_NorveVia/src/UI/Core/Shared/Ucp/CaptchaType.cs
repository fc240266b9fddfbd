/*
 * Captcha kinds with explicit values, where Unknown is 0, the default.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

public enum CaptchaType
{
    Unknown = 0,
    textImage = 1,
    hCaptcha = 2
}
