/*
 * Opens a URL in the default browser and offers a UrlOpened event carrying a string.
 */
using System;

namespace NorveVia.UI.Core.Services;

public interface IWebBrowserLauncher
{
    event Action<string>? UrlOpened;
    void OpenInDefaultBrowserAsync(string url);
}
