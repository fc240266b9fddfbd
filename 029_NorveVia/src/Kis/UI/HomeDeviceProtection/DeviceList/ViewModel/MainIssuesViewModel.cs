/*
 * Chooses which of a network's two issues is shown as the main one. The open-ports issue wins only
 * when the network has no active weak settings and open-port issues exist. Otherwise the
 * weak-settings issue is used, even when neither has anything to report. The choice is made once
 * in the constructor.
 */
namespace NorveVia.Kis.UI.HomeDeviceProtection.DeviceList.ViewModel
{
    using NorveVia.Kis.UI.HomeDeviceProtection.Common;
    using NorveVia.Kis.UI.Services.Hdp;
    using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
    using NorveVia.Platform.UI.Shell.Services.Hdp;
    using IOpenPortsIssues = NorveVia.Kis.UI.Services.Hdp.IOpenPortsIssues;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;

    public sealed class MainIssuesViewModel : BaseViewModel
    {
        public INetworkWeakSettings NetworkWeakSettings { get; private set; }

        public IOpenPortsIssues OpenPortsIssues { get; private set; }

        public IHdpIssue MainIssue { get; private set; }

        public MainIssuesViewModel(INetworkWeakSettings networkWeakSettings, IOpenPortsIssues openPortsIssues)
        {
            NetworkWeakSettings = Guard.EnsureArgumentIsNotNull<INetworkWeakSettings>(networkWeakSettings, (string)null, "networkWeakSettings");
            OpenPortsIssues = Guard.EnsureArgumentIsNotNull<IOpenPortsIssues>(openPortsIssues, (string)null, "openPortsIssues");
            // With 0 active weak settings and open ports present, MainIssue is the open-ports
            // issue. With 1 active weak setting, the weak settings win whatever the ports show.
            if (!NetworkWeakSettings.HasActiveWeakSettings() && OpenPortsIssues.HasOpenPortsIssues)
            {
                MainIssue = OpenPortsIssues;
            }
            else
            {
                MainIssue = NetworkWeakSettings;
            }
        }

        public bool IsRelatedToNetwork(NetworkConnectionState networkState)
        {
            Guard.ArgumentIsNotNull<NetworkConnectionState>(networkState, null, "networkState");
            // Uses the same adapter-id and network-name match as the weak-settings base, read
            // through the interface.
            return networkState.GetAdapterId() == NetworkWeakSettings.AdapterId && networkState.GetNetworkName() == NetworkWeakSettings.NetworkName;
        }
    }
}
