using System;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Integration.ViewModel.StateViewModel
{
    /// <summary>
    /// Screen shown when the installation failed: it opens the manual install page.
    /// </summary>
    public sealed class InstallationFailedViewModel : BaseViewModel
    {
        public InstallationFailedViewModel(Func<string> installManualUrlFactory)
        {
            Guard.ArgumentIsNotNull(installManualUrlFactory);

            DownloadAndInstallManualCommand = new DelegateCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(installManualUrlFactory));
        }

        public DelegateCommand DownloadAndInstallManualCommand { get; }
    }
}
