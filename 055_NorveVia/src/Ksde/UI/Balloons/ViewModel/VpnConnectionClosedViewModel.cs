/*
 * View model for the balloon shown when a VPN connection closes. It copies the reconnect flag,
 * location and close reason from the notification data. It also works out whether that location is
 * an available region and offers a command that opens the main window.
 */
using System;
using System.Windows;
using System.Windows.Input;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Vpn;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    /// <summary>
    /// Notifies that VPN connection was terminated by user or service.
    /// </summary>
    public sealed class VpnConnectionClosedViewModel : BalloonNotificationViewModel<VpnConnectionClosedEventData>
    {
        public VpnConnectionClosedViewModel(BalloonNotification balloonNotification, ViewLauncher viewLauncher, Func<RegionSelectionService> regionSelectionService)
            : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(regionSelectionService, nameof(regionSelectionService));

            IsReconnecting = Data.IsTryingToReconnect;
            Region = Data.Location;
            Reason = Data.Reason;
            // Worked out once from Region at construction, so a region that becomes available
            // later is not reflected.
            IsRegionAvailable = VpnRegionUtilities.IsRegionAvailable(Region);
            ShowMainWindowCommand = new DelegateCommand(() => viewLauncher.ShowMainWindow());
        }

        public bool IsReconnecting { get; }

        public string Region { get; }

        public ConnectionStateReason Reason { get; }

        public bool IsRegionAvailable { get; }

        public ICommand ShowMainWindowCommand { get; }
    }
}
