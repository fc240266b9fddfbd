namespace NorveVia.UI.Core.Services.SingleSignOn;

/// <summary>
/// Список идентификаторов поставщиков веб-идентификации,
/// поддерживаемых в SingleSignOn авторизации на главном сервере UCP.
/// </summary>
public enum IdentityProviderId
{
    /// <summary>
    /// Apple is the default value, 0. Unknown comes last.
    /// </summary>
    Apple,
    Google,
    Facebook,
    Yandex,
    VK,
    WeChat,
    Weibo,
    /// <summary>
    /// Unknown is the last member, so new providers must go before it, or the value of Unknown
    /// shifts.
    /// </summary>
    Unknown,
    /// <summary>
    /// Not providers: the entries that show the link to all sign-in methods (two flows, two names).
    /// They come after Unknown, so no earlier value shifts.
    /// </summary>
    ShowAllAuthenticationMethodsLink,
    AllAuthenticationMethods,
    // The universal sign-in flow (UcpSingleSignOnService; appended, no value is given anywhere).
    UniversalFlow
}
