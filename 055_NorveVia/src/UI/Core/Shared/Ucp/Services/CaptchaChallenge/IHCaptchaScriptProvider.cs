/*
 * Returns the captcha script as a string.
 */
namespace NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge
{
    public interface IHCaptchaScriptProvider
    {
        string GetCaptchaScript();
    }
}
