/*
 * View model for an alert with two AlertCommand objects on the alert's context. One opens the
 * multidevice connection view through ViewLauncher, and the other only traces. It also records a
 * statistic as soon as it is built.
 */
namespace NorveVia.Ksde.UI.Alerts.ViewModel
{
    using System.Windows.Input;
    using NorveVia.Ksde.UI.Services.ViewNavigation;
    using NorveVia.Platform.NativeInterop.Eka.Ksde;
    using NorveVia.UI.Core.Wpf;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.Ksde.UI.Services.Statistics.FeatureUsageStatistics;

    public sealed class PromotionOtherDevicesInstallationAlertViewModel : AlertViewModelBase<PromotionOtherDevicesInstallationRequest>
    {
        public PromotionOtherDevicesInstallationAlertViewModel(
            AlertContext alertContext,
            ViewLauncher viewLauncher,
            VpnUsageStatisticsSink vpnUsageStatistics)
            : base(alertContext)
        {
            Guard.ArgumentIsNotNull(alertContext);
            Guard.ArgumentIsNotNull(viewLauncher);
            Guard.ArgumentIsNotNull(vpnUsageStatistics);

            // Counted at construction, before the user picks any command and whichever command is
            // picked, so each view model instance counts once.
            vpnUsageStatistics.PromotionOtherDevicesInstallationAlertShown();
            InitializeCommands(alertContext, viewLauncher);
        }

        public ICommand OpenMultideviceConnectionCommand { get; private set; }

        public ICommand CloseCommand { get; private set; }

        private void InitializeCommands(AlertContext alertContext, ViewLauncher viewLauncher)
        {
            OpenMultideviceConnectionCommand = new AlertCommand(alertContext, () =>
            {
                Tracer.TraceInformation("Open MultideviceConnection from PromotionOtherDevicesInstallationAlert");
                viewLauncher.ShowMultideviceConnection();
            });
            // As with the IP protection alert's close command, this action only writes a trace
            // line.
            CloseCommand = new AlertCommand(alertContext, () => Tracer.TraceInformation("Close PromotionOtherDevicesInstallationAlert"));
        }
    }
}
