/*
 * Gives WebView2 paths for Windows 7 and Windows 10, and a nullable CustomFpsDivider.
 */
namespace NorveVia.UI.Core.Browser;

public interface ICoreBrowserEnvironment
{
    string WebView2PathWin7 { get; }
    string WebView2PathWin10 { get; }
    int? CustomFpsDivider { get; }
}
