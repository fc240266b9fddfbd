using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Integration.ViewModel.StateViewModel
{
    /// <summary>
    /// Screen shown once the download has completed: its command starts the installer.
    /// </summary>
    public sealed class ReadyToInstallViewModel : BaseViewModel
    {
        public ReadyToInstallViewModel(ComponentTracer tracer, IKlProductIntegrationService integrationService)
        {
            Guard.ArgumentIsNotNull(tracer);
            Guard.ArgumentIsNotNull(integrationService);

            InstallCommand = new DelegateCommand(() =>
            {
                tracer.TraceInformation("Start install");
                integrationService.GetInstaller().StartInstaller();
            });
        }

        public DelegateCommand InstallCommand { get; }
    }
}
