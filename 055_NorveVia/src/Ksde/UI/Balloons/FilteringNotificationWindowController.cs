/*
 * Decides whether a balloon notification reaches the wrapped controller. ShowNotification asks
 * IsFilteredOut, which branches on the runtime type of notification.Data, and forwards to the
 * inner controller only when that answer is false. Several VPN event branches suppress the balloon
 * and hand the notification to NotificationDashboardStateService instead, so "filtered" can mean
 * "shown on the dashboard rather than as a balloon". Most branches depend on IsDashboardActive.
 * News branches depend on whether the GUI is blocked. The DNS error branch also writes a user
 * setting as a side effect.
 */
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Ksde.UI.MainWindow.Services;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Settings;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Browser.Services.Network;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.Balloons;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Ksde.UI.Balloons
{
    /// <summary>
    /// T is constrained to INotificationWindowController, so the wrapped controller can be any
    /// implementation, including another filter.
    /// </summary>
    public sealed class FilteringNotificationWindowController<T> : INotificationWindowController
        where T : INotificationWindowController
    {
        private readonly T _innerController;
        private readonly VpnClientSettingsManager _settingsManager;
        private readonly UserSettingsStorage _userSettingsStorage;
        private readonly ViewFocusStateProvider _viewFocusStateProvider;
        private readonly Services.ViewNavigation.VisibleViewsController _visibleViewsController;
        private readonly ISiteAvailabilityProvider _siteAvailabilityProvider;
        private readonly NotificationDashboardStateService _notificationDashboardStateService;
        private readonly VpnProviderModeFacade _vpnProviderModeFacade;

        public FilteringNotificationWindowController(
            T innerController,
            VpnClientSettingsManager settingsManager,
            UserSettingsStorage userSettingsStorage,
            ViewFocusStateProvider viewFocusStateProvider,
            Services.ViewNavigation.VisibleViewsController visibleViewsController,
            ISiteAvailabilityProvider siteAvailabilityProvider,
            NotificationDashboardStateService notificationDashboardStateService,
            VpnProviderModeFacade vpnProviderModeFacade)
        {
            Guard.ArgumentIsNotNull<INotificationWindowController>(innerController);
            Guard.ArgumentIsNotNull(settingsManager);
            Guard.ArgumentIsNotNull(userSettingsStorage);
            Guard.ArgumentIsNotNull(viewFocusStateProvider);
            Guard.ArgumentIsNotNull(visibleViewsController);
            Guard.ArgumentIsNotNull(siteAvailabilityProvider);
            Guard.ArgumentIsNotNull(notificationDashboardStateService);
            Guard.ArgumentIsNotNull(vpnProviderModeFacade);

            _innerController = innerController;
            _settingsManager = settingsManager;
            _userSettingsStorage = userSettingsStorage;
            _viewFocusStateProvider = viewFocusStateProvider;
            _visibleViewsController = visibleViewsController;
            _siteAvailabilityProvider = siteAvailabilityProvider;
            _notificationDashboardStateService = notificationDashboardStateService;
            _vpnProviderModeFacade = vpnProviderModeFacade;
        }

        /// <summary>
        /// Returns false without touching the inner controller when filtered; otherwise returns
        /// whatever the inner controller reports.
        /// </summary>
        public bool ShowNotification(BalloonNotification notification, IUnknownInterface ipmContent)
        {
            if (IsFilteredOut(notification))
            {
                BalloonTracer.TraceInformation("Notification is filtered out");
                return false;
            }

            var innerController = _innerController;
            return innerController.ShowNotification(notification, ipmContent);
        }

        /// <summary>
        /// The first matching type check decides the result, and any payload type not listed
        /// returns false and passes through. Several branches act before returning true, so calling
        /// this has effects beyond the answer.
        /// </summary>
        private bool IsFilteredOut(BalloonNotification notification)
        {
            if (notification.Data is UnreadSingleNewsItemBalloon unreadSingleNewsItemBalloon)
            {
                // A null NewsItem yields a null URI, which is handed to the availability check as
                // is.
                var newsItemUrl = unreadSingleNewsItemBalloon.NewsItem?.ContentUri;
                // The || short-circuits, so the site availability check is skipped while the GUI
                // is blocked.
                return _vpnProviderModeFacade.IsGuiBlocked ||
                       !SiteAvailabilityProvider.IsSiteAvailable(_siteAvailabilityProvider, newsItemUrl);
            }

            if (notification.Data is UnreadNewsBalloon)
            {
                return _vpnProviderModeFacade.IsGuiBlocked;
            }

            // These two events are hidden while the dashboard is active, with nothing raised in
            // their place.
            if (notification.Data is VpnConnectionEstablishedEventData
                || notification.Data is VpnProtectionDisabledEventData)
            {
                return IsDashboardActive;
            }

            // Shown as a balloon when the dashboard is inactive; otherwise it is passed to the
            // dashboard and suppressed.
            if (notification.Data is VpnReconnectingStartedEventData)
            {
                if (!IsDashboardActive)
                {
                    return false;
                }

                _notificationDashboardStateService.RaiseNotificationDashboardConnection(notification);
                return true;
            }

            if (notification.Data is VpnConnectionDnsErrorEventData)
            {
                // The current DnsServer value is stored before the dashboard check, so it is
                // recorded whether or not the balloon is shown.
                _userSettingsStorage.DetectInvalidDnsOverHttps = _settingsManager.Settings.DnsServer.Value;
                if (!IsDashboardActive)
                {
                    return false;
                }

                _notificationDashboardStateService.RaiseNotificationDashboardConnection(notification);
                return true;
            }

            if (notification.Data is CannotEstablishVpnConnectionEventData cannotEstablishVpnConnectionEventData)
            {
                // The flag is the one CannotEstablishVpnConnectionViewModel.DontAskAgain writes.
                // When the user has set it and the reason is NationalLawsProhibition, the
                // connection is resumed through the dashboard service and the balloon is
                // suppressed whatever the dashboard state.
                if (cannotEstablishVpnConnectionEventData.Reason == ConnectionStateReason.NationalLawsProhibition &&
                    _userSettingsStorage.HidePrivateBrowsingAndAntiBannerAreUnavaliablePopUp)
                {
                    _notificationDashboardStateService.ResumeVpnConnection(cannotEstablishVpnConnectionEventData);
                    return true;
                }

                // In every other case the balloon is hidden only if the reason qualifies and the
                // dashboard is active. Then the event is forwarded to the dashboard.
                if (!IsFilteredCannotEstablishVpnConnectionEventData(cannotEstablishVpnConnectionEventData))
                {
                    return false;
                }

                _notificationDashboardStateService.RaiseNotificationDashboardConnection(notification);
                return true;
            }

            if (notification.Data is VpnConnectionClosedEventData vpnConnectionClosedEventData)
            {
                return IsFilteredVpnConnectionClosedEventData(vpnConnectionClosedEventData);
            }

            return false;
        }

        private bool IsFilteredCannotEstablishVpnConnectionEventData(
            CannotEstablishVpnConnectionEventData data)
        {
            if (!data.Reason.IsSuitableForFilteringCannotEstablishVpnConnection())
            {
                return false;
            }

            return IsDashboardActive;
        }

        /// <summary>
        /// When no reconnect is under way, the event is hidden only while the dashboard is active.
        /// During a reconnect, only the four listed reasons show a balloon. For example,
        /// IsTryingToReconnect true with ServerLimit returns false, so the balloon is shown, while
        /// any other reason is suppressed regardless of the dashboard.
        /// </summary>
        private bool IsFilteredVpnConnectionClosedEventData(VpnConnectionClosedEventData data)
        {
            if (!data.IsTryingToReconnect)
            {
                return IsDashboardActive;
            }

            switch (data.Reason)
            {
                case ConnectionStateReason.InternalError:
                case ConnectionStateReason.LanProtectionFail:
                case ConnectionStateReason.ServerLimit:
                case ConnectionStateReason.ClientRequest:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Both the main window and its DashboardView must be visible.
        /// </summary>
        private bool IsDashboardVisible()
        {
            return _visibleViewsController.IsMainWindowVisible &&
                   _visibleViewsController.IsViewVisible<MainWindow.View.DashboardView>();
        }

        /// <summary>
        /// Recomputed on every read, so each branch sees the current view state. It is true if the
        /// dashboard is visible by either source.
        /// </summary>
        private bool IsDashboardActive => IsDashboardVisible() || _viewFocusStateProvider.IsDashboardVisibleAndFocused();
    }
}
