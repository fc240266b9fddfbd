/*
 * View model for the balloon shown when the VPN connection becomes unavailable. It copies the
 * network name from the notification data and exposes a command that opens the main window.
 */
using System.Windows;
using System.Windows.Input;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    /// <summary>
    /// Notifies that VPN connection was terminated by KSDE.
    /// </summary>
    public sealed class VpnConnectionUnavailableViewModel : BalloonNotificationViewModel<VpnConnectionUnavailableEventData>
    {
        public VpnConnectionUnavailableViewModel(BalloonNotification balloonNotification, ViewLauncher viewLauncher) : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            NetworkName = Data.NetworkName;
            // Bound as a method group after the guard, so the launcher is captured when the
            // balloon is built.
            ShowDetailsCommand = new DelegateCommand(viewLauncher.ShowMainWindow);
        }

        public string NetworkName { get; private set; }
        public ICommand ShowDetailsCommand { get; private set; }
    }
}
