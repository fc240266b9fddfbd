/*
 * Balloon view model for licence renewal with one command whose action depends on IsAnonymous at
 * the moment it runs. For anonymous users it opens the registration link in the default browser;
 * otherwise it shows the main window.
 */
using System.Windows.Input;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Ksde;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    public sealed class LicenseRenewedBalloonViewModel : BalloonNotificationViewModel<LicenseRenewedEventData>
    {
        public LicenseRenewedBalloonViewModel(
            BalloonNotification balloonNotification,
            ProductUrlProvider productUrlProvider,
            ViewLauncher viewLauncher)
            : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(viewLauncher);

            // The second delegate passed to NavigateCommand re-reads IsAnonymous each time it is
            // called.
            ActionCommand = new NavigateCommand(
                () =>
                {
                    if (IsAnonymous)
                    {
                        WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.GetMyKRegistrationLink);
                    }
                    else
                    {
                        viewLauncher.ShowMainWindow();
                    }
                },
                () => IsAnonymous);
        }

        public ICommand ActionCommand { get; }

        /// <summary>
        /// A user who is not connected to the portal is anonymous (the licence-renewed toast reads the flag so).
        /// </summary>
        public bool IsAnonymous => !Data.IsUcpConnected;
    }
}
