/*
 * Gives the WebView2 path, the browser profile folder and whether a new WebView2 is available.
 */
namespace NorveVia.UI.Core.Browser;

public interface IWebViewBrowserInformationProvider
{
    string GetProfileFolder();
    string WebView2Path { get; }
    bool IsNewWebView2Available { get; }
}
