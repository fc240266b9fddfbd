/*
 * Builds the src assignment for the page's hCaptcha script tag, putting the current UI language
 * into the hl query parameter and requesting explicit rendering.
 */
using NorveVia.UI.Core.Localization.Engine;

namespace NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;

public sealed class HCaptchaScriptProvider : IHCaptchaScriptProvider
{
    private const string _hCaptchaScriptTemplate = "https://js.hcaptcha.com/1/api.js?hl=%language%&render=explicit";

    public HCaptchaScriptProvider()
    {
    }

    public string GetCaptchaScript()
    {
        var currentLanguageCode = LocalizationPropertiesManager.LocalizationInfo.Language;
        return "src='" + _hCaptchaScriptTemplate.Replace("%language%", currentLanguageCode) + "'";
    }
}
