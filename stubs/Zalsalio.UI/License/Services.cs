// Stand-in for the Zalsalio UI host (absent): the licence, browser and link services the host hands to 052's
// premium congratulation dialog, declared with the members 052 calls. Nothing here answers a licence state.
using System;
using NorveVia.Platform.NativeInterop.Eka.Zalsalio.Bl;

namespace NorveVia.Zalsalio.UI.License.Services
{
    /// <summary>
    /// The product's licence: tells when its licence information changes.
    /// </summary>
    public interface ILicenseManager
    {
        event Action<LicenseInfo> OnLicenseInfoChangedEvent;
    }
}

namespace NorveVia.Zalsalio.UI.Services
{
    /// <summary>
    /// Opens links in the user's browser.
    /// </summary>
    public interface IWebBrowserManager
    {
        void OpenInDefaultBrowser(string url);
    }
}

namespace NorveVia.Zalsalio.UI.Settings.Services
{
    /// <summary>
    /// The product's web links.
    /// </summary>
    public interface IUrlProvider
    {
        string GetDownloadZalsalioLink();
    }
}
