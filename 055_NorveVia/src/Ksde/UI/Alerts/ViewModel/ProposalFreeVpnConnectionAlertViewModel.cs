/*
 * View model for an alert that offers to connect a VPN and shows a traffic limit from the alert
 * struct. Its two AlertCommand objects, built on the alert's context, write Connect or Ignore into
 * the struct's Action. The connect path first records a statistic with the selected region's
 * location.
 */
namespace NorveVia.Ksde.UI.Alerts.ViewModel
{
    using System.Windows.Input;
    using NorveVia.Ksde.UI.Services;
    using NorveVia.Platform.NativeInterop.Eka.Ksde;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.Ksde.UI.Services.Statistics.FeatureUsageStatistics;

    public sealed class ProposalFreeVpnConnectionAlertViewModel : AlertViewModelBase<ProposalFreeVpnConnectionRequest>
    {
        public ProposalFreeVpnConnectionAlertViewModel(
            AlertContext alertContext,
            VpnUsageStatisticsSink vpnUsageStatistics,
            RegionSelectionService regionSelectionService)
            : base(alertContext)
        {
            Guard.ArgumentIsNotNull(alertContext);
            Guard.ArgumentIsNotNull(vpnUsageStatistics);
            Guard.ArgumentIsNotNull(regionSelectionService);

            InitializeCommands(alertContext, vpnUsageStatistics, regionSelectionService);
        }

        /// <summary>
        /// Raw byte count from the struct, not converted here.
        /// </summary>
        public ulong TrafficLimitBytes => AlertStruct.TrafficLimitBytes;

        public ICommand StartVpnCommand { get; private set; }

        public ICommand DontStartVpnCommand { get; private set; }

        private void InitializeCommands(
            AlertContext alertContext,
            VpnUsageStatisticsSink vpnUsageStatistics,
            RegionSelectionService regionSelectionService)
        {
            // The statistic comes first and then Action is set to Connect, so if reading the
            // selected region throws, no action is set.
            StartVpnCommand = new AlertCommand(alertContext, () =>
            {
                vpnUsageStatistics.ManualVpnConnectionFromDailyLimitResetAlert(
                    regionSelectionService.SelectedRegion.LocationInfo.Location);

                SelectAlertAction(VpnAction.Connect);
            });

            DontStartVpnCommand = new AlertCommand(alertContext, () => SelectAlertAction(VpnAction.Ignore));
        }

        /// <summary>
        /// As in the insecure Wi-Fi alert, the choice is kept in the struct and not in a field of
        /// this class.
        /// </summary>
        private void SelectAlertAction(VpnAction vpnAction)
        {
            AlertStruct.Action = vpnAction;
            Tracer.TraceInformation(
                $"ProposalFreeVpnConnectionRequest: Selected Action = {AlertStruct.Action}");
        }
    }
}
