/*
 * Maps a notification to the view class that renders it, using the runtime type of its EkaStruct
 * payload as the key. BalloonViewProvider calls TrySelectView and resolves the returned type from
 * the container. A payload type missing from the table yields None, which the provider turns into
 * an exception. Showing a new kind of balloon therefore needs a new pair in the table, and its
 * view must be resolvable from the container.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.Balloons;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.Ksde.UI.Balloons.View;
using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Balloons
{
    public sealed class BalloonTypeSelector : IBalloonTypeSelector
    {
        public Option<Type> TrySelectView(BalloonNotification balloonNotification)
        {
            Guard.ArgumentIsNotNull(balloonNotification);

            // GetType returns the exact runtime type, and Type keys compare by identity, so a
            // subclass of a mapped payload type does not match its base's entry.
            return _balloonViewDictionary.TryGetValue(balloonNotification.Data.GetType(), out var viewType) 
                ? Option.Some(viewType)
                : Option.None<Type>();
        }

        /// <summary>
        /// Built per instance through a collection initializer, which calls Add. Listing the same
        /// payload type twice therefore throws ArgumentException when the selector is constructed.
        /// Several payloads may share one view class, but each payload type can have only one view.
        /// </summary>
        private readonly IDictionary<Type, Type> _balloonViewDictionary =
            new Dictionary<Type, Type>
            {
                { typeof(TracesWarningBalloon), typeof(TracesWarningView) },
                { typeof(UcpConnectionFailedNotification), typeof(UcpConnectionFailedView) },
                { typeof(VpnEstablishedOnInsecureWiFiEventData), typeof(VpnEstablishedOnInsecureWiFiView) },
                { typeof(VpnEstablishedOnUserDefinedWiFiEventData), typeof(VpnEstablishedOnUserDefinedWiFiView) },
                { typeof(VpnConnectionClosedEventData), typeof(VpnConnectionClosedView) },
                { typeof(VpnReconnectingStartedEventData), typeof(VpnReconnectingStartedView) },
                { typeof(VpnConnectionDnsErrorEventData), typeof(VpnConnectionDnsErrorView) },
                { typeof(CannotEstablishVpnConnectionEventData), typeof(CannotEstablishVpnConnectionView) },
                { typeof(PaidToFreeEventData), typeof(PaidToFreeView) },
                { typeof(VpnConnectionEstablishedEventData), typeof(VpnConnectionEstablishedView) },
                { typeof(VpnProtectionDisabledEventData), typeof(VpnProtectionDisabledView) },
                { typeof(UnsecureWifiDetectedButDailyLimitReachedEventData), typeof(UnsecureWifiDetectedButDailyLimitReachedView) },
                { typeof(UnlinkFromBrinenoAccountEventData), typeof(UnlinkFromBrinenoAccountView) },
                { typeof(NotificationSettingsResetEventData), typeof(NotificationSettingsResetView) },
                { typeof(BrinenoLoginFromOtherProductBalloonData), typeof(BrinenoLoginFromOtherProductView) },
                { typeof(ConnectToNetworkEvent), typeof(WifiBalloonView) },
                { typeof(VpnConnectionUnavailableEventData), typeof(VpnConnectionUnavailableView) },
                { typeof(TrafficLimitsChangedEventData), typeof(TrafficLimitsChangedView) },
                { typeof(UnreadSingleNewsItemBalloon), typeof(NewsBalloonView) },
                { typeof(UnreadNewsBalloon), typeof(MultipleUnreadNewsBalloonView) },
                { typeof(KsdeConnectedToBrinenoBalloon), typeof(ConnectedToBrinenoBalloonView)},
                { typeof(KsdeNewDeviceConnected), typeof(NewDeviceConnectedBalloonView)},
                { typeof(LicenseRenewedEventData), typeof(LicenseRenewedBalloonView)},
                { typeof(InternetTrafficSuspendedEventData), typeof(InternetTrafficSuspendedBalloonView)}
            };
    }
}
