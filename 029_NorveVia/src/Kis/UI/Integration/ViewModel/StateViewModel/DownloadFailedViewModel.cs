using System;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Integration.ViewModel.StateViewModel
{
    /// <summary>
    /// Screen shown when the download failed: the user retries, or opens the manual install page.
    /// </summary>
    public sealed class DownloadFailedViewModel : BaseViewModel
    {
        public DownloadFailedViewModel(ComponentTracer tracer, IKlProductIntegrationService integrationService, Func<string> installManualUrlFactory)
        {
            Guard.ArgumentIsNotNull(tracer);
            Guard.ArgumentIsNotNull(integrationService);
            Guard.ArgumentIsNotNull(installManualUrlFactory);

            DownloadCommand = new DelegateCommand(() =>
            {
                tracer.TraceInformation("Start download after download error");
                // No member of the downloader mode is named anywhere: the default mode.
                integrationService.GetDownloader().StartDownload(default(KlProductDownloaderMode));
            });
            DownloadAndInstallManualCommand = new DelegateCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(installManualUrlFactory));
        }

        public DelegateCommand DownloadCommand { get; }

        public DelegateCommand DownloadAndInstallManualCommand { get; }
    }
}
