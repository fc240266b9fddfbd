namespace NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;

/// <summary>
/// Поставщик скрипта HCaptcha.
/// </summary>
public interface IHCaptchaScriptProvider
{
    /// <summary>
    /// Возвращает скрипт HCaptcha, который необходимо отрисовать на стороне клиента.
    /// </summary>
    /// <returns>Содержимое HTML-скрипта</returns>
    string GetCaptchaScript();
}
