/*
 * View model for the balloon shown when VPN is established on a user-defined Wi-Fi network. It
 * copies the network name and location, works out region availability once through
 * VpnRegionUtilities, and its ShowDetails command opens the main window.
 */
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Vpn;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    public sealed class VpnEstablishedOnUserDefinedWiFiViewModel : BalloonNotificationViewModel<VpnEstablishedOnUserDefinedWiFiEventData>
    {
        public VpnEstablishedOnUserDefinedWiFiViewModel(BalloonNotification balloonNotification, ViewLauncher viewLauncher)
            : base(balloonNotification)
        {
            Network = Data.NetworkName;
            Region = Data.Location;
            // Worked out once from the copied location at construction.
            IsRegionAvailable = VpnRegionUtilities.IsRegionAvailable(Region);
            ShowDetails = new DelegateCommand(viewLauncher.ShowMainWindow);
        }

        public string Network { get; }
        public string Region { get; }
        public bool IsRegionAvailable { get; }
        public System.Windows.Input.ICommand ShowDetails { get; }
    }
}
