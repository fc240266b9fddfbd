/*
 * Wraps a network-connected balloon and exposes only the network name, which is read from the
 * balloon data on each access.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.NetworkWatcher;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel.TaskBalloons
{
    public class NetworkWatcherBalloonViewModel : BalloonNotificationViewModel<NetworkConnectedBalloon>
    {
        public NetworkWatcherBalloonViewModel(BalloonNotification notification)
            : base(notification)
        {
        }

        public string NetworkName => Data.NetworkName;
    }
}
