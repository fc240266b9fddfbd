/*
 * View model for the balloon shown when a VPN connection is established. It copies the location
 * from the notification data, works out whether that region is available and offers a command that
 * opens the main window. It also implements IInfraConnectionBehavior by passing both members
 * through to the injected behavior, so the balloon view can bind to infra connection state.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using NorveVia.Ksde.UI.MainWindow.ViewModel.Behaviors.InfaConnection;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Vpn;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    /// <summary>
    /// Notifies that VPN connection was established.
    /// </summary>
    public sealed class VpnConnectionEstablishedViewModel : BalloonNotificationViewModel<VpnConnectionEstablishedEventData>, IInfraConnectionBehavior
    {
        /// <summary>
        /// Guard rejects a null behavior when this is set. Both interface members read from it on
        /// each access, so they always show its current state rather than a snapshot.
        /// </summary>
        private readonly IInfraConnectionBehavior _klInfraConnectionBehavior;

        public VpnConnectionEstablishedViewModel(BalloonNotification balloonNotification, ViewLauncher viewLauncher, InfraConnectionBehavior klInfraConnectionBehavior)
            : base(balloonNotification)
        {
            _klInfraConnectionBehavior = Guard.EnsureArgumentIsNotNull(klInfraConnectionBehavior, nameof(klInfraConnectionBehavior));

            Region = Data.Location;
            IsRegionAvailable = VpnRegionUtilities.IsRegionAvailable(Region);
            // Binding the method group evaluates viewLauncher at construction.
            ShowDetails = new DelegateCommand(viewLauncher.ShowMainWindow);
        }

        public string Region { get; }

        public bool IsRegionAvailable { get; }

        public ICommand ShowDetails { get; }

        public bool IsConnectedToInfra => _klInfraConnectionBehavior.IsConnectedToInfra;

        /// <inheritdoc />
        public ICommand OpenInfraConnectionHelpCommand => _klInfraConnectionBehavior.OpenInfraConnectionHelpCommand;
    }
}
