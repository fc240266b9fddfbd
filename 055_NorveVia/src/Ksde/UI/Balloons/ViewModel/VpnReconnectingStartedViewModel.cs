/*
 * View model for the balloon shown when VPN reconnection starts. It exposes the close reason,
 * whether that reason is final and a command that opens the main window.
 */
using System.Windows.Input;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    /// <summary>
    /// Notifies that VPN connection was terminated by KSDE and KSDE started trying to reconnect
    /// </summary>
    public sealed class VpnReconnectingStartedViewModel : BalloonNotificationViewModel<VpnReconnectingStartedEventData>
    {
        public VpnReconnectingStartedViewModel(BalloonNotification balloonNotification, ViewLauncher viewLauncher) : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            Reason = Data.Reason;
            // Only three reasons count as final: VPNInternalAuthError, VkcRevoked and
            // WrongGatewayPublicKey. For example, VkcRevoked gives true and every other reason
            // gives false, and a reason added to the enum later is not final unless it is listed
            // here.
            IsFinalReasonState = Reason == ConnectionStateReason.VPNInternalAuthError ||
                                 Reason == ConnectionStateReason.VkcRevoked ||
                                 Reason == ConnectionStateReason.WrongGatewayPublicKey;

            ShowMainWindowCommand = new DelegateCommand(() => viewLauncher.ShowMainWindow());
        }

        public ConnectionStateReason Reason { get; }
        public bool IsFinalReasonState { get; }
        public ICommand ShowMainWindowCommand { get; }
    }
}
