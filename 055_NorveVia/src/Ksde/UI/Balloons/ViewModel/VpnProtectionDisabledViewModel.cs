/*
 * View model for the balloon shown when VPN protection is disabled. It copies the location, works
 * out once whether that region is available and offers ShowDetails, which opens the main window.
 */
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Vpn;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    public sealed class VpnProtectionDisabledViewModel : BalloonNotificationViewModel<VpnProtectionDisabledEventData>
    {
        public VpnProtectionDisabledViewModel(BalloonNotification balloonNotification, ViewLauncher viewLauncher) : base(balloonNotification)
        {
            Region = Data.Location;
            IsRegionAvailable = VpnRegionUtilities.IsRegionAvailable(Region);
            // Binding the method group evaluates viewLauncher at construction.
            ShowDetails = new DelegateCommand(viewLauncher.ShowMainWindow);
        }

        public string Region { get; }
        public bool IsRegionAvailable { get; }
        public System.Windows.Input.ICommand ShowDetails { get; }
    }
}
