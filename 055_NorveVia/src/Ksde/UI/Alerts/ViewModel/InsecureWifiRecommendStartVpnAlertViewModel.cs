/*
 * View model for an alert that offers to connect a VPN or ignore the offer for a Wi-Fi network. It
 * shows the network name and security weakness from the alert struct. It writes the user's answer
 * back into that struct: RememberAction through the bound property and Action through the
 * commands. The connect and ignore commands are AlertCommand objects built on the alert's context,
 * while the link command only opens a page in the default browser.
 */
namespace NorveVia.Ksde.UI.Alerts.ViewModel
{
    using System.Windows.Input;
    using NorveVia.Ksde.UI.Services;
    using NorveVia.Ksde.UI.Services.ViewNavigation;
    using NorveVia.Platform.NativeInterop.Eka.Ksde;
    using NorveVia.UI.Common;
    using NorveVia.UI.Core.Wpf;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.Ksde.UI.Services.Statistics.FeatureUsageStatistics;

    public sealed class InsecureWifiRecommendStartVpnAlertViewModel : AlertViewModelBase<ProposalInsecureWifiVpnConnectionRequest>
    {
        public InsecureWifiRecommendStartVpnAlertViewModel(
            AlertContext alertContext,
            ProductUrlProvider productUrlProvider,
            VpnUsageStatisticsSink vpnUsageStatistics,
            RegionSelectionService regionSelectionService)
            : base(alertContext)
        {
            Guard.ArgumentIsNotNull(alertContext);
            Guard.ArgumentIsNotNull(productUrlProvider);
            Guard.ArgumentIsNotNull(vpnUsageStatistics);
            Guard.ArgumentIsNotNull(regionSelectionService);

            Tracer.TraceInformation(
                    $"ProposalInsecureWifiVpnConnectionRequest: Network = {AlertStruct.Network}, "
                    + $"SecurityWeakness = {AlertStruct.SecurityWeakness}");

            InitializeCommands(alertContext, productUrlProvider, vpnUsageStatistics, regionSelectionService);
        }

        public string NetworkName => AlertStruct.Network;

        /// <summary>
        /// Writes straight into the alert struct and raises PropertyChanged, so bindings refresh.
        /// </summary>
        public bool RememberAction
        {
            get => AlertStruct.RememberAction;
            set
            {
                AlertStruct.RememberAction = value;
                Tracer.TraceInformation(
                    $"ProposalInsecureWifiVpnConnectionRequest: RememberAction = " +
                    $"{AlertStruct.RememberAction}");
                RaisePropertyChanged();
            }
        }

        public SecurityWeakness SecurityWeakness => AlertStruct.SecurityWeakness;

        public ICommand StartVpnCommand { get; private set; }

        public ICommand DontStartVpnCommand { get; private set; }

        public ICommand ShowUnsecureWiFiLinkCommand { get; private set; }

        private void InitializeCommands(
            AlertContext alertContext,
            ProductUrlProvider productUrlProvider,
            VpnUsageStatisticsSink vpnUsageStatistics,
            RegionSelectionService regionSelectionService)
        {
            StartVpnCommand = new AlertCommand(alertContext, () =>
            {
                // The statistic is sent before the action is set, with the weakness and the
                // location of the currently selected region.
                vpnUsageStatistics.ManualVpnConnectionFromUnsafeWiFiAlert(
                    SecurityWeakness,
                    regionSelectionService.SelectedRegion.LocationInfo.Location);

                SelectAlertAction(VpnAction.Connect);
            });

            DontStartVpnCommand = new AlertCommand(alertContext, () => SelectAlertAction(VpnAction.Ignore));

            // This is not an AlertCommand: it takes no alert context and sets no action.
            ShowUnsecureWiFiLinkCommand = new NavigateExternalCommand(() =>
                WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.WiFiSecurityVulnerabilityErrorLink()));
        }

        /// <summary>
        /// Stores the choice in the alert struct: Connect from the start command, Ignore from the
        /// other.
        /// </summary>
        private void SelectAlertAction(VpnAction vpnAction)
        {
            AlertStruct.Action = vpnAction;
            Tracer.TraceInformation(
                $"ProposalInsecureWifiVpnConnectionRequest: Selected Action = {AlertStruct.Action}");
        }
    }
}
