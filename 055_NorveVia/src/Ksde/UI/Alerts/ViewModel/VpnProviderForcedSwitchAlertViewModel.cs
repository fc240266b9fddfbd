/*
 * View model for the alert that reports a forced change of VPN provider. Showing the main window
 * first passes the alert's switch info to the emergency-change logic, while closing only writes a
 * trace line.
 */
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using System.Windows.Input;
using NorveVia.Ksde.UI.Services.VpnProviderMode.EmergencyChange;

namespace NorveVia.Ksde.UI.Alerts.ViewModel
{
    public sealed class VpnProviderForcedSwitchAlertViewModel : AlertViewModelBase<VpnProviderForcedSwitchRequest>
    {
        public VpnProviderForcedSwitchAlertViewModel(AlertContext alertContext, ViewLauncher viewLauncher, VpnProviderEmergencyChangeLogic vpnProviderEmergencyChangeLogic)
            : base(alertContext)
        {
            Guard.ArgumentIsNotNull(alertContext, null, nameof(alertContext));
            Guard.ArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(vpnProviderEmergencyChangeLogic, null, nameof(vpnProviderEmergencyChangeLogic));

            ShowMainWindowCommand = new AlertCommand(alertContext, () =>
            {
                // Switch info is handed over before the main window opens, so the window shows
                // after the logic has been updated.
                vpnProviderEmergencyChangeLogic.UpdateSwitchInfoAndStartLogicIfNeeded(AlertStruct.Info);
                viewLauncher.ShowMainWindow();
            });
            // Closing does not touch the emergency-change logic.
            CloseCommand = new AlertCommand(alertContext, () => Tracer.TraceInformation("VpnProviderForcedSwitchAlert closed by user"));
        }

        public ICommand ShowMainWindowCommand { get; private set; }

        public ICommand CloseCommand { get; private set; }
    }
}
