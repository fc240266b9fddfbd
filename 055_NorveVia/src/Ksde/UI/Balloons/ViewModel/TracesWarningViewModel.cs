/*
 * View model for the traces warning balloon, with a ShowDetails command that opens the support
 * view.
 */
using System.Windows;
using System.Windows.Input;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Trace;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons;
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    public sealed class TracesWarningViewModel : BalloonNotificationViewModel<TracesWarningBalloon>
    {
        public TracesWarningViewModel(BalloonNotification balloonNotification, Services.ViewNavigation.ViewLauncher viewLauncher) : base(balloonNotification)
        {
            // The method group is bound here, so viewLauncher is evaluated now and a null launcher
            // fails at construction, not on click.
            ShowDetails = new DelegateCommand(viewLauncher.ShowSupport);
        }

        public ICommand ShowDetails { get; private set; }
    }
}
