/*
 * Child view model shown when the VPN client is not installed. Its one command logs and asks the
 * installation service to start the download. PrimaryButtonAction runs that same command, so the
 * parent's primary button and the bound command behave alike.
 */
using NorveVia.Kis.UI.Vpn.VpnIntegration.Resources;
using IGarratraInstallationService = NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKsdeInstallationService;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Vpn.VpnIntegration.ViewModel
{
    [UiEventStatistics]
    public sealed class VpnNotInstalledViewModel : BaseViewModel, IVpnIntegrationViewModel
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("VpnIntegration");

        public VpnNotInstalledViewModel(IGarratraInstallationService garratraInstallationService)
        {
            Guard.ArgumentIsNotNull(garratraInstallationService, nameof(garratraInstallationService));

            // The service is captured by this lambda rather than kept in a field; nothing else in
            // the class uses it.
            DownloadAndInstallCommand = new DelegateCommand(() =>
            {
                Trace.TraceInformation("Start download VPN client");
                garratraInstallationService.StartDownload();
            });
        }

        public DelegateCommand DownloadAndInstallCommand { get; private set; }

        public void PrimaryButtonAction()
        {
            DownloadAndInstallCommand.Execute();
        }
    }
}
