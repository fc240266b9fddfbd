/*
 * View model for the silent-installation-failed alert, with one download command. Inside an
 * AlertCommand, it asks the URL provider for the manual download address and opens it in the
 * default browser.
 */
#nullable enable

#region Using Directives

using System.Windows.Input;

using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

#endregion

namespace NorveVia.Kart.UI.Alerts.ViewModel
{
    public sealed class SilentInstallationFailedAlertViewModel : BaseAlertViewModel
    {
        public SilentInstallationFailedAlertViewModel(
            IParameterizedAlertContext<InstallNewVersionAlert> alertContext,
            ProductUrlProvider productUrlProvider,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser)
        {
            Guard.ArgumentIsNotNull(alertContext);
            Guard.ArgumentIsNotNull(productUrlProvider);
            Guard.ArgumentIsNotNull(openUrlInDefaultBrowser);

            DownloadCommand = new AlertCommand(
                alertContext,
                () =>
                {
                    AlertTracer.TraceInformation("Confirming 'SilentInstallationFailed' alert");
                    // The second argument is this class's runtime name,
                    // SilentInstallationFailedAlertViewModel, passed with the URL to the opener.
                    openUrlInDefaultBrowser.OpenExternalUrl(productUrlProvider.KartManualDownload(), GetType().Name);
                });
        }

        public ICommand DownloadCommand { get; }
    }
}
