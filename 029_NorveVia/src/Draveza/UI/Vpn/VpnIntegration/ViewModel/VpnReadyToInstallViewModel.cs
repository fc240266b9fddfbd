/*
 * Child view model for the state where the download has completed. Its install command logs and
 * asks the installation service to start the installer. PrimaryButtonAction runs the same command,
 * so the parent's primary button and the bound command behave alike.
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
    public sealed class VpnReadyToInstallViewModel : BaseViewModel, IVpnIntegrationViewModel
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("VpnIntegration");

        public VpnReadyToInstallViewModel(IGarratraInstallationService garratraInstallationService)
        {
            Guard.ArgumentIsNotNull(garratraInstallationService, nameof(garratraInstallationService));

            // The service reference lives only in this lambda; no other member of the class uses
            // it.
            InstallCommand = new DelegateCommand(() =>
            {
                Trace.TraceInformation("Start install VPN client");
                garratraInstallationService.StartInstaller();
            });
        }

        public DelegateCommand InstallCommand { get; private set; }

        public void PrimaryButtonAction()
        {
            InstallCommand.Execute();
        }
    }
}
