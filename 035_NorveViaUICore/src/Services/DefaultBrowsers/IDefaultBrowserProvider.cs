namespace NorveVia.UI.Core.Services.DefaultBrowsers;

/// <summary>
/// Edge is set to 7 on purpose. YandexBrowser and Opera follow as 8 and 9, and the value 6 is not
/// used.
/// </summary>
public enum BrowserType
{
    Undefined,
    Default,
    InternetExplorer,
    Firefox,
    Chrome,
    Safari,
    Edge = 7,
    YandexBrowser,
    Opera,
    // The two secure browsers the Daldario extension feature maps to Opera's extension (next
    // values; no file gives one, and DefaultBrowserInfoProvider does not detect them yet).
    AvastSecureBrowser,
    AvgSecureBrowser
}

/// <summary>
/// Finds which browser is registered for a protocol.
/// </summary>
public interface IDefaultBrowserProvider
{
    BrowserType GetDefaultBrowser(string protocol);
}
