/*
 * View model for the connection failure balloon. Its details command opens the error link from
 * ProductUrlProvider in the default browser, and Guard rejects a null provider up front.
 */
using NorveVia.Ksde.UI.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    public sealed class UcpConnectionFailedViewModel : BalloonNotificationViewModel<UcpConnectionFailedNotification>
    {
        public UcpConnectionFailedViewModel(BalloonNotification balloonNotification, ProductUrlProvider productUrlProvider) : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));

            // The link is requested each time the command runs, not at construction, so it
            // reflects the provider's answer at click time.
            ShowDetailsCommand = new NavigateExternalCommand(()
                => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.GetUcpConnectionErrorLink()));
        }

        public System.Windows.Input.ICommand ShowDetailsCommand { get; private set; }
    }
}
