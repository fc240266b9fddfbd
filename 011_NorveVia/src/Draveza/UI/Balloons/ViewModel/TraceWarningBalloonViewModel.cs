/*
 * Backs the traces-warning balloon; its single command opens the support tools view through the
 * navigator given at construction.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel
{
    using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;
    using ITracesWarningBalloon = NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.TracesWarningBalloon;

    public sealed class TraceWarningBalloonViewModel : BalloonNotificationViewModel<ITracesWarningBalloon>
    {
        public TraceWarningBalloonViewModel(IBalloonNotification balloonNotification, ViewNavigator viewNavigator) : base(balloonNotification)
        {
            // Checked before the method group below binds to the navigator.
            Guard.ArgumentIsNotNull(viewNavigator);

            ShowSupportTools = new DelegateCommand(viewNavigator.ShowSupportTools);
        }

        public ICommand ShowSupportTools { get; private set; }
    }
}
