/*
 * View model for the Wi-Fi balloon built from a connect-to-network event. SSID and Reason are read
 * from the event data on each access, so they always match Data. ShowMoreLinkCommand opens the
 * Wi-Fi risks link from ProductUrlProvider in the default browser.
 */
using System.Runtime.CompilerServices;
using NorveVia.Ksde.UI.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    /// <summary>
    /// View model for <see cref="WifiBalloonView"/>.
    /// </summary>
    public sealed class WifiBalloonViewModel : BalloonNotificationViewModel<ConnectToNetworkEvent>
    {
        public WifiBalloonViewModel(BalloonNotification balloonNotification, ProductUrlProvider productUrlProvider) : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));

            // The lambda captures the provider and asks for the link only when the command runs.
            // The guard above rejects a null provider at construction, so a missing provider is
            // caught when the balloon is built rather than when the user clicks.
            ShowMoreLinkCommand = new NavigateExternalCommand(()
                => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.WifiRisksLink()));
        }

        /// <summary>
        /// SSID of the Wi-Fi network.
        /// </summary>
        public string SSID => Data.Ssid;

        /// <summary>
        /// Insecurity reason.
        /// </summary>
        public NetworkInsecureReason Reason => Data.Reason;

        public System.Windows.Input.ICommand ShowMoreLinkCommand { get; private set; }
    }
}
