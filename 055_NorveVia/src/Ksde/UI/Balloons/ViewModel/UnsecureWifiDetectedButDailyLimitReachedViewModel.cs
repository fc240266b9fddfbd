/*
 * View model for the balloon shown when an unsecure Wi-Fi network is found and the daily limit has
 * been reached. It takes the network name from the notification data. It decides once whether the
 * buy button is visible, and from that choice it builds a single command that points to one of two
 * views.
 */
using System;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    /// <summary>
    /// Offers to buy premium as daily limit is reached
    /// </summary>
    public sealed class UnsecureWifiDetectedButDailyLimitReachedViewModel
        : BalloonNotificationViewModel<UnsecureWifiDetectedButDailyLimitReachedEventData>
    {
        public UnsecureWifiDetectedButDailyLimitReachedViewModel(SellingButtonsVisibilityService sellingButtonsVisibilityService, BalloonNotification balloonNotification, UrlLauncher purchaseUrlLauncher, ViewLauncher viewLauncher) : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(sellingButtonsVisibilityService, nameof(sellingButtonsVisibilityService));
            Guard.ArgumentIsNotNull(purchaseUrlLauncher, nameof(purchaseUrlLauncher));
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            Network = Data.NetworkName;
            // True only when the selling service does not hide buy buttons and the data allows
            // buying or renewing. For example, ShouldHideBuyButtons false with
            // IsBuyRenewLicenseAllowed true gives true, and any other combination gives false.
            IsBuyButtonVisible = !sellingButtonsVisibilityService.ShouldHideBuyButtons && Data.IsBuyRenewLicenseAllowed;
            // The target is fixed at construction: the paywall when the button is visible,
            // otherwise the license view. The explicit Action gives the conditional expression a
            // type that both lambdas convert to.
            UnsecureWiFiBalloonCommand = new DelegateCommand(
                IsBuyButtonVisible
                    ? new Action(() => viewLauncher.ShowPaywall())
                    : () => viewLauncher.ShowLicense());
        }

        /// <summary>
        /// Network name (SSID)
        /// </summary>
        public string Network { get; }

        public bool IsBuyButtonVisible { get; }
        public System.Windows.Input.ICommand UnsecureWiFiBalloonCommand { get; }
    }
}
