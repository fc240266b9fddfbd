using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Kis.UI.HomeDeviceProtection.Services;
using NorveVia.Kis.UI.Services.Hdp;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.Platform.UI.Shell.Services.Hdp;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using IOpenPortsIssues = NorveVia.Kis.UI.Services.Hdp.IOpenPortsIssues;

namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel.Factories
{
    /// <summary>
    /// Creates the issues block of one network: its weak settings and its open ports. A network the product
    /// does not control gets the not-controlled weak settings, one whose control state is unknown or whose
    /// wireless settings can't be read the unknown-state ones; open ports come from the scanner, where it has
    /// a result for the network.
    /// </summary>
    public sealed class NetworkIssuesViewModelFactory
    {
        private readonly WirelessNetworkInfoService _wirelessNetworkInfoService;
        private readonly FeatureControlledService<IOpenPortsScanner> _openPortsScanner;
        private readonly HdpCommandsProvider _hdpCommandsProvider;

        public NetworkIssuesViewModelFactory(
            WirelessNetworkInfoService wirelessNetworkInfoService,
            FeatureControlledService<IOpenPortsScanner> openPortsScanner,
            HdpCommandsProvider hdpCommandsProvider)
        {
            _wirelessNetworkInfoService = Guard.EnsureArgumentIsNotNull(wirelessNetworkInfoService);
            _openPortsScanner = Guard.EnsureArgumentIsNotNull(openPortsScanner);
            _hdpCommandsProvider = Guard.EnsureArgumentIsNotNull(hdpCommandsProvider);
        }

        public MainIssuesViewModel CreateMainIssuesViewModel(NetworkConnectionState networkConnectionState) =>
            CreateMainIssuesViewModel(networkConnectionState, null);

        public MainIssuesViewModel CreateMainIssuesViewModel(NetworkConnectionState networkConnectionState, WirelessNetworkWeakSettings wirelessNetworkWeakSettings)
        {
            Guard.ArgumentIsNotNull(networkConnectionState);

            return new MainIssuesViewModel(
                CreateWeakSettingsViewModel(networkConnectionState, wirelessNetworkWeakSettings),
                CreateOpenPortsIssuesViewModel(networkConnectionState));
        }

        private INetworkWeakSettings CreateWeakSettingsViewModel(NetworkConnectionState networkConnectionState, WirelessNetworkWeakSettings wirelessNetworkWeakSettings)
        {
            if (networkConnectionState.ControlStatus == NorveVia.Platform.NativeInterop.Eka.HomeNetworks.NetworkStatus.Uncontrolled)
            {
                return new NotControlledNetworkWeakSettingsViewModel(networkConnectionState);
            }

            if (networkConnectionState.IsControlled()
                && (wirelessNetworkWeakSettings != null || _wirelessNetworkInfoService.TryGetWirelessNetworkInfo(networkConnectionState, out wirelessNetworkWeakSettings)))
            {
                return new WirelessNetworkWeakSettingsViewModel(networkConnectionState, wirelessNetworkWeakSettings, _hdpCommandsProvider);
            }

            return new UnknownStateNetworkWeakSettingsViewModel(networkConnectionState);
        }

        private IOpenPortsIssues CreateOpenPortsIssuesViewModel(NetworkConnectionState networkConnectionState)
        {
            if (_openPortsScanner.IsAvailable
                && _openPortsScanner.ServiceInstance.GetOpenPortsInfoForNetwork(networkConnectionState.GetNetworkId(), out OpenPortsInfo openPortsInfo) == ResultCode.sOk
                && openPortsInfo != null)
            {
                return new OpenPortsIssuesViewModel(_hdpCommandsProvider, networkConnectionState, openPortsInfo);
            }

            return new NoOpenPortIssuesViewModel();
        }
    }
}
