/*
 * Backs an error page that offers two ways forward: a command that opens the VPN download link in
 * the default browser, and a command that asks the installation service to start the download
 * again. Both commands are built once in the constructor from the injected services.
 * PrimaryButtonAction sends the page's main button to the retry, not to the browser link.
 */
using System.Diagnostics;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Vpn.VpnIntegration.ViewModel
{
    public sealed class VpnDownloadErrorViewModel : BaseViewModel, IVpnIntegrationViewModel
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("VpnIntegration");

        public VpnDownloadErrorViewModel(ProductUrlProvider productUrlProvider, IKsdeInstallationService ksdeInstallationService)
        {
            Guard.ArgumentIsNotNull(productUrlProvider, null, nameof(productUrlProvider));
            Guard.ArgumentIsNotNull(ksdeInstallationService, null, nameof(ksdeInstallationService));

            // The lambda asks the provider for the link each time the command runs, so the link is
            // not fixed when the view model is constructed.
            DownloadAndInstallManualCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.VpnDownloadLink()));
            DownloadCommand = new DelegateCommand(() =>
            {
                Trace.TraceInformation("Start download VPN client after download error");
                ksdeInstallationService.StartDownload();
            });
        }
        
        public DelegateCommand DownloadAndInstallManualCommand { get; private set; }

        public DelegateCommand DownloadCommand { get; private set; }

        public void PrimaryButtonAction()
        {
            DownloadCommand.Execute();
        }
    }
}
