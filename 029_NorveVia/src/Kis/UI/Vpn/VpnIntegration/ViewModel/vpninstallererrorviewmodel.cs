/*
 * Backs an error page whose only action opens the VPN download link from ProductUrlProvider in the
 * default browser. The primary button runs the same command. Unlike the download-error page, it
 * offers no retry through the installation service.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Vpn.VpnIntegration.ViewModel
{
    public sealed class VpnInstallerErrorViewModel : BaseViewModel, IVpnIntegrationViewModel
    {
        public VpnInstallerErrorViewModel(ProductUrlProvider productUrlProvider)
        {
            Guard.ArgumentIsNotNull(productUrlProvider, null, nameof(productUrlProvider));
            DownloadAndInstallManualCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.VpnDownloadLink()));
        }
        
        public DelegateCommand DownloadAndInstallManualCommand { get; private set; }

        public void PrimaryButtonAction()
        {
            DownloadAndInstallManualCommand.Execute();
        }
    }
}
