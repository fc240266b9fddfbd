using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    /// <summary>
    /// View model for <see cref="UnlinkFromBrinenoAccountBalloonView"/>.
    /// </summary>
    public sealed class UnlinkFromBrinenoAccountViewModel : BalloonNotificationViewModel<UnlinkFromBrinenoAccountEventData>
    {
        /// <summary>
        /// Balloon saying the account link was removed. The email is copied once, when the balloon
        /// is built.
        /// </summary>
        public UnlinkFromBrinenoAccountViewModel(BalloonNotification balloonNotification) : base(balloonNotification)
        {
            Email = Data.Email;
        }

        /// <summary>
        /// Email address of the BRINENO account user.
        /// </summary>
        public string Email { get; private set; }
    }
}
