using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Integration.ViewModel.StateViewModel
{
    /// <summary>
    /// Screen shown before the integrated product is downloaded: its command runs the derived
    /// screen's preparation, then starts the download.
    /// </summary>
    public abstract class NotDownloadedViewModel : BaseViewModel
    {
        protected NotDownloadedViewModel(IKlProductIntegrationService integrationService, ComponentTracer tracer)
        {
            Guard.ArgumentIsNotNull(integrationService);
            Guard.ArgumentIsNotNull(tracer);

            DownloadAndInstallCommand = new DelegateCommand(() =>
            {
                BeforeDownloadAndInstallAction();
                tracer.TraceInformation("Start download");
                // No member of the downloader mode is named anywhere: the default mode.
                integrationService.GetDownloader().StartDownload(default(KlProductDownloaderMode));
            });
        }

        public DelegateCommand DownloadAndInstallCommand { get; }

        protected virtual void BeforeDownloadAndInstallAction()
        {
        }
    }
}
