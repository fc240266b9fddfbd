/*
 * View model for the balloon about a change from paid to free. Its only addition to the base class
 * is ShowDetails, which opens the license view through the view launcher after Guard has rejected
 * a null launcher.
 */
using System.Windows;
using System.Windows.Input;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Trace;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    public sealed class PaidToFreeViewModel : BalloonNotificationViewModel<PaidToFreeEventData>
    {
        public PaidToFreeViewModel(BalloonNotification balloonNotification, ViewLauncher viewLauncher) : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            ShowDetails = new DelegateCommand(() => viewLauncher.ShowLicense());
        }

        public ICommand ShowDetails { get; }
    }
}
