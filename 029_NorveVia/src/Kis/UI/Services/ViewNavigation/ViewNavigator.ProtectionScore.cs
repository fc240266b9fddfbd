using NorveVia.Kis.UI.WebBrowser.View;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// The protection score request of the categories page, and the browser warmup page, which is
    /// opened in the main window without showing the window.
    /// </summary>
    public sealed partial class ViewNavigator
    {
        public void ShowProtectionScoreFulfillment() => _protectionScoreViewLauncher.Value.ShowProtectionScoreFulfillment();

        public void ShowWarmupBrowserPage() =>
            Container.Resolve<NavigationInMainWindow>().ShowInMainWindow<BrowserWarmupPage>(null, null, null, ShowViewMode.DontActivateMainWindow);
    }
}
