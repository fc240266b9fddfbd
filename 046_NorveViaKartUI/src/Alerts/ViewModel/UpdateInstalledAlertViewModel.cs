/*
 * View model for the update-installed alert, with restart and close commands. Restart wraps a
 * trace-only action in an AlertCommand for the alert context. Close is a plain DelegateCommand
 * that cancels the alert.
 */
#region Using Directives

using System.Windows.Input;

using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

#endregion

namespace NorveVia.Kart.UI.Alerts.ViewModel
{
    public sealed class UpdateInstalledAlertViewModel : BaseAlertViewModel
    {
        public UpdateInstalledAlertViewModel(
            IParameterizedAlertContext<UpdateInstalledAlert> alertContext)
        {
            Guard.ArgumentIsNotNull(alertContext);

            RestartCommand = new AlertCommand(
                alertContext,
                () =>
                {
                    AlertTracer.TraceInformation("Restarting application");
                });

            CloseCommand = new DelegateCommand(() =>
            {
                AlertTracer.TraceInformation("Canceling alert");
                // As in the rate-us alert, closing cancels the alert rather than postponing it.
                alertContext.TrySetCancelled();
            });
        }

        public ICommand RestartCommand { get; }
        public ICommand CloseCommand { get; }
    }
}
