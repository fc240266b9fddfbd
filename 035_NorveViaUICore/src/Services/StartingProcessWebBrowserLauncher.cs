using System;
using System.Threading.Tasks;

namespace NorveVia.UI.Core.Services;

/// <summary>
/// Opens a URL by starting it as a shell process, which hands it to the system default browser.
/// The start runs on the thread pool, so the caller does not wait for the browser.
/// </summary>
public sealed class StartingProcessWebBrowserLauncher : IWebBrowserLauncher
{
    private readonly IProcessStarter _processStarter = new ProcessStarter();

    public event Action<string>? UrlOpened;

    public void OpenInDefaultBrowserAsync(string url)
    {
        Guard.ArgumentIsNotNull(url);

        Task.Run(() =>
        {
            _processStarter.StartProcess(url);
            UrlOpened?.Invoke(url);
        });
    }
}
