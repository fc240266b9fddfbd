/*
 * Represents the balloon shown when the component named Ksde cannot start. The constructor only
 * forwards the notification to the base class, and the view can bind to TryAgainCommand, which has
 * a private setter.
 */
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons.ViewModel;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Balloons.ViewModel.VpnBalloons
{
    using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;
    using ICannotStartKsdeEventData = NorveVia.Platform.NativeInterop.Eka.Ksde.CannotStartKsdeEventData;

    public sealed class CannotStartKsdeBalloonViewModel : BalloonNotificationViewModel<ICannotStartKsdeEventData>
    {
        public CannotStartKsdeBalloonViewModel(IBalloonNotification balloonNotification) : base(balloonNotification)
        {
        }

        public ICommand TryAgainCommand { private set; get; }
    }
}
