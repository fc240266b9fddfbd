/*
 * Extends the platform balloon view model with the product type it was built for. Every other
 * constructor argument goes to the base class unchanged, though the sound service and the commands
 * are passed in the base constructor's own order.
 */
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Core.Notifications;
using NorveVia.UI.Platform.Balloons.Services;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Balloons.ViewModel
{
    /// <summary>
    /// Extended ViewModel of a single Balloon instance
    /// </summary>
    public sealed class BalloonViewModel : NorveVia.UI.Platform.Balloons.ViewModel.BalloonViewModel
    {
        public BalloonViewModel(
            BalloonNotification notification, IBalloonNotificationsSettings balloonSettings,
            BalloonCommands balloonCommands, NotificationSoundService soundService,
            IAutotestEnvironment autotestEnvironment, ProductType productType)
            : base(notification, balloonSettings, soundService, balloonCommands, autotestEnvironment)
        {
            ProductType = productType;
        }

        /// <summary>
        /// Set once in the constructor and has no setter, so it stays the same for the life of the
        /// balloon.
        /// </summary>
        public ProductType ProductType { get; }
    }
}
