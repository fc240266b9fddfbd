/*
 * Wraps an encryption balloon for binding and exposes its message kind and vault name; both
 * getters read the balloon data on each access, and this class stores nothing itself.
 */
using NorveVia.Platform.NativeInterop.Eka.Pure.Balloons;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel.TaskBalloons
{
    public class EncryptionBalloonViewModel : BalloonNotificationViewModel<EncryptionBalloon>
    {
        public EncryptionBalloonViewModel(BalloonNotification balloonNotification)
            : base(balloonNotification)
        {
        }

        public EncryptionMessage Message => Data.Message;

        public string VaultName => Data.VaultName;
    }
}
