/*
 * Backs the balloon shown after SafeKids is installed. It keeps the product type and offers one
 * command that opens the problem list through the view navigator.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Balloons.ViewModel
{
    using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;
    using SafeKidsInstalledBalloon = NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.SafeKidsInstalledBalloon;

    public sealed class SafeKidsInstalledBalloonViewModel : BalloonNotificationViewModel<SafeKidsInstalledBalloon>
    {
        public SafeKidsInstalledBalloonViewModel(IBalloonNotification balloonNotification,
                                                 ProductType productType,
                                                 IViewNavigator viewNavigator) : base(balloonNotification)
        {
            // The navigator is only captured by the command's lambda, so this check catches a null
            // now rather than when the command first runs.
            Guard.ArgumentIsNotNull(viewNavigator);

            ProductType = productType;

            // SetPasswordCommand calls ShowProblemList on the captured navigator; no field keeps
            // the navigator.
            SetPasswordCommand = new DelegateCommand(() => viewNavigator.ShowProblemList());
        }

        public ProductType ProductType { get; }
        public DelegateCommand SetPasswordCommand { get; }
    }
}
