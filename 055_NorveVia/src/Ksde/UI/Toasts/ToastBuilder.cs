/*
 * Turns VPN, Wi-Fi, license, news and account events into Win10ToastData ready for display. Each
 * static factory picks a localization id, fills a string dictionary whose keys match the resource
 * placeholders, and chooses a ToastAction. It then hands off to the base helpers, which derive the
 * "_Title" and "_Body" keys and build the protocol URI. Region-aware toasts go through
 * CreateRegionRelatedToast, which adds a "Region" parameter and switches to the "_NoRegion"
 * resource key when the location is not an available region. The class holds no state, so the
 * methods can be called in any order.
 */
using System.Collections.Generic;
using NorveVia.Ksde.UI.Toasts.Properties;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.Balloons;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Core.Visuals.Converters.EnumConverters;
using NorveVia.UI.Core.Visuals.Converters.NumberConverters;
using NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions;
using NorveVia.UI.Core.Vpn;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Toasts;
// ReSharper disable StringLiteralTypo
#pragma warning disable SA1204

namespace NorveVia.Ksde.UI.Toasts
{
    using Resources = NorveVia.Ksde.UI.Toasts.Properties.Resources;

    public class ToastBuilder : ToastBuilderBase
    {
        public static Win10ToastData CreateTracesEnabledToast()
        {
            // The id doubles as key prefix and stat id: "TracesEnabled" resolves
            // "TracesEnabled_Title" and "TracesEnabled_Body", and the action URI carries
            // "TracesEnabled".
            return CreateToastData(nameof(ToastIds.TracesEnabled), ToastAction.OpenSupport);
        }

        public static Win10ToastData CreateBrinenoLoginFailedToast()
        {
            return CreateToastData(nameof(ToastIds.BrinenoLoginFailed), ToastAction.OpenBrinenoLoginFailedKb);
        }

        public static Win10ToastData CreateVpnEstablishedOnInsecureWiFiToast(VpnEstablishedOnInsecureWiFiEventData data)
        {
            Guard.ArgumentIsNotNull(data, nameof(data));

            // The key is the property name "NetworkName", so the resource text must use that exact
            // placeholder name.
            var parameters = new Dictionary<string, string>
            {
                { nameof(VpnEstablishedOnInsecureWiFiEventData.NetworkName), data.NetworkName }
            };

            // With an available region the "VpnEstablishedOnInsecureWiFi" keys are used plus a
            // Region parameter; otherwise the "_NoRegion" keys are used and only NetworkName is
            // filled.
            return CreateRegionRelatedToast(data.Location, nameof(ToastIds.VpnEstablishedOnInsecureWiFi), nameof(ToastIds.VpnEstablishedOnInsecureWiFi_NoRegion), ToastAction.OpenMainWindow, parameters);
        }

        public static Win10ToastData CreateVpnEstablishedOnUserDefinedWiFiToast(VpnEstablishedOnUserDefinedWiFiEventData data)
        {
            Guard.ArgumentIsNotNull(data, nameof(data));

            var parameters = new Dictionary<string, string>
            {
                { nameof(VpnEstablishedOnUserDefinedWiFiEventData.NetworkName), data.NetworkName }
            };

            return CreateRegionRelatedToast(data.Location, nameof(ToastIds.VpnEstablishedOnUserDefinedWiFi), nameof(ToastIds.VpnEstablishedOnUserDefinedWiFi_NoRegion), ToastAction.OpenMainWindow, parameters);
        }

        public static Win10ToastData CreateVpnConnectionClosedToast(VpnConnectionClosedEventData data)
        {
            Guard.ArgumentIsNotNull(data, nameof(data));

            // While a reconnect is still being attempted, the region-aware "closed" toast is
            // shown. Otherwise a title-only "ReEstablishVpnFailedToConnect" toast is shown, with
            // no region.
            return data.IsTryingToReconnect
                ? CreateRegionRelatedToast(data.Location, nameof(ToastIds.VpnConnectionClosed), nameof(ToastIds.VpnConnectionClosed_NoRegion), ToastAction.OpenMainWindow)
                : CreateToastDataWithoutBody(nameof(ToastIds.ReEstablishVpnFailedToConnect), ToastAction.OpenMainWindow);
        }

        public static Win10ToastData CreateVpnReconnectingStartedToast(VpnReconnectingStartedEventData data)
        {
            Guard.ArgumentIsNotNull(data, nameof(data));

            // The reason only reaches the trace log; the toast built below carries no reason text.
            ToastTracer.TraceInformation($"Cannot re-establish VPN connection. Reason = {data.Reason}");

            return CreateToastDataWithoutBody(nameof(ToastIds.ReEstablishVpnReconnecting), ToastAction.OpenMainWindow);
        }

        public static Win10ToastData CreateVpnConnectionDnsErrorToast(VpnConnectionDnsErrorEventData data)
        {

            // The keys resolve to "CannotEstablishVpnConnection_Title_UserDnsError" and
            // "..._Body_UserDnsError", sharing the stat id of the general cannot-establish toast.
            var title = GetLocalizedString(nameof(ToastIds.CannotEstablishVpnConnection) + "_Title_UserDnsError");
            var body = GetLocalizedString(nameof(ToastIds.CannotEstablishVpnConnection) + "_Body_UserDnsError");
            var action = ToastAction.OpenDnsSettings;

            // No data argument is passed, so the base helper builds the URI from the stat id
            // alone.
            return CreateToastData(nameof(ToastIds.CannotEstablishVpnConnection), title, body, action);
        }

        public static Win10ToastData CreateCannotEstablishVpnConnectionToast(CannotEstablishVpnConnectionEventData data, IVpnConnectionController vpnConnectionController)
        {
            Guard.ArgumentIsNotNull(data, nameof(data));
            Guard.ArgumentIsNotNull(vpnConnectionController, nameof(vpnConnectionController));

            ToastTracer.TraceInformation($"Cannot establish VPN connection. Region = {data.Location}, Reason = {data.Reason}");

            // "Region" is pre-seeded with an empty string so every title and body template can
            // resolve the placeholder, even when the location is unknown. TryAddRegionParameter,
            // by contrast, leaves the key out.
            var toastParameters = new Dictionary<string, string>
            {
                { "Region", string.Empty }
            };

            // Computed once because it decides both the parameter value and the title and body
            // variants in the switch below.
            var regionIsAvailable = VpnRegionUtilities.IsRegionAvailable(data.Location);
            if (regionIsAvailable)
            {
                // The same converter settings as in TryAddRegionParameter, so region names read
                // the same across all toasts.
                var regionConverter = new EnumToPrefixedStringConverter
                {
                    Scope = "Balloons",
                    Prefix = "country_"
                };

                var regionName = regionConverter.Convert(data.Location);

                toastParameters["Region"] = regionName;
            }

            var title = GetLocalizedString(nameof(ToastIds.CannotEstablishVpnConnection) + "_Title", toastParameters);
            // The body key embeds the enum name of the reason, e.g.
            // "CannotEstablishVpnConnection_Body_EndOfLife". Every reason that can arrive
            // therefore needs a matching resource unless a case below replaces the body.
            var body = GetLocalizedString(nameof(ToastIds.CannotEstablishVpnConnection) + "_Body_" + data.Reason, toastParameters);
            // ConnectToRegion is the default action; only the cases below replace it.
            var action = ToastAction.ConnectToRegion;

            // Reasons without a case keep the "_Title" key, the "_Body_<Reason>" key and
            // ConnectToRegion.
            switch (data.Reason)
            {
                case ConnectionStateReason.EndOfLife:
                    action = ToastAction.OpenEndOfLifeLink;
                    break;

                case ConnectionStateReason.RegionNotAvailable:
                    // The "_Title_ThroughRegion" wording needs a region name, so it is used only
                    // when one was resolved; otherwise the generic title stays.
                    if (regionIsAvailable)
                    {
                        title = GetLocalizedString(nameof(ToastIds.CannotEstablishVpnConnection) + "_Title_ThroughRegion", toastParameters);
                    }

                    // Users who may buy or renew get the purchase link; the rest are sent to the
                    // license view.
                    action = data.IsBuyRenewLicenseAllowed ? ToastAction.OpenBuyLink : ToastAction.ShowLicenseView;
                    break;

                case ConnectionStateReason.RegionIsNotSupported:
                    // Without a known region the "_NoRegion" body replaces
                    // "_Body_RegionIsNotSupported", which would otherwise show an empty region.
                    if (!regionIsAvailable)
                    {
                        body = GetLocalizedString(nameof(ToastIds.CannotEstablishVpnConnection) + "_Body_RegionIsNotSupported_NoRegion", toastParameters);
                    }

                    break;

                case ConnectionStateReason.ServiceError:

                    // The controller is queried at build time; if split tunneling is active, the
                    // service-error body is replaced by one pointing at split tunneling.
                    if (vpnConnectionController.GetConnectionInfo().SplitTunnelingMode)
                    {
                        body = GetLocalizedString(nameof(ToastIds.CannotEstablishVpnConnection) + "_Body_ServiceError_PossibleSplitTunnelingError", toastParameters);
                    }

                    break;

                // This is the only case that replaces both the title and the body, and its action
                // opens settings instead of connecting.
                case ConnectionStateReason.FeatureNotFound:
                    title = GetLocalizedString(nameof(ToastIds.CannotEstablishVpnConnection) + "_Title_FeatureNotFound", toastParameters);
                    body = GetLocalizedString(nameof(ToastIds.CannotEstablishVpnConnection) + "_Body_FeatureNotFound", toastParameters);
                    action = ToastAction.OpenSettings;
                    break;
            }

            // allowEmptyData is true, so the URI always carries data.Location as its argument,
            // even when the location is null or blank.
            return CreateToastData(nameof(ToastIds.CannotEstablishVpnConnection), title, body, action, data.Location, true);
        }

        public static Win10ToastData CreatePaidToFreeToast()
        {
            return CreateToastData(nameof(ToastIds.PaidToFree), ToastAction.ShowLicenseView);
        }

        public static Win10ToastData CreateVpnConnectionEstablishedToast(VpnConnectionEstablishedEventData data, bool isConnectedToKlInfra)
        {
            Guard.ArgumentIsNotNull(data, nameof(data));

            // It stays empty unless the tagged case below applies; SetLogoOrDefault then turns
            // empty into the default logo.
            var logoName = string.Empty;

            var parameters = new Dictionary<string, string>();
            // The same dictionary feeds both the title here and the AdditionalText below, so both
            // see the same Region value.
            TryAddRegionParameter(data.Location, parameters);

            var locId = GetLocationIdForRegion(data.Location,
                nameof(ToastIds.VpnConnectionEstablished),
                nameof(ToastIds.VpnConnectionEstablished_NoRegion));

            // The body is not set here. It goes into AdditionalText instead, keyed "{locId}_Body",
            // for example "VpnConnectionEstablished_NoRegion_Body".
            var toastData = CreateToastDataWithoutBody(locId, ToastAction.OpenMainWindow, parameters);

            // For this connection type the toast gets the tagged logo and a "more details" button
            // whose URI carries the "KlInfraConnection" argument.
            if (isConnectedToKlInfra)
            {
                logoName = "toast_logo_tagged.png";

                toastData.Buttons =
                [
                    new Win10ToastButton(GetLocalizedString(nameof(Resources.VpnConnectionEstablished_MoreDetails)),
                        ToastActions.ConvertToProtocolUri(ToastAction.OpenConnectDetailsLink, "KlInfraConnection"), false),
                ];
            }

            SetLogoOrDefault(toastData, logoName);

            toastData.AdditionalText = GetLocalizedString($"{locId}_Body", parameters);

            return toastData;
        }

        public static Win10ToastData CreateVpnProtectionDisabledToast(VpnProtectionDisabledEventData data)
        {
            Guard.ArgumentIsNotNull(data, nameof(data));

            return CreateRegionRelatedToast(data.Location,
                nameof(ToastIds.VpnProtectionDisabled),
                nameof(ToastIds.VpnProtectionDisabled_NoRegion),
                ToastAction.OpenMainWindow);
        }

        public static Win10ToastData CreateUnsecureWifiDetectedButDailyLimitReachedToast(UnsecureWifiDetectedButDailyLimitReachedEventData data)
        {
            Guard.ArgumentIsNotNull(data, nameof(data));

            var parameters = new Dictionary<string, string>
            {
                { nameof(UnsecureWifiDetectedButDailyLimitReachedEventData.NetworkName), data.NetworkName }
            };

            // The same license rule as for RegionNotAvailable: purchase link if buying or renewing
            // is allowed, license view otherwise.
            return CreateToastData(
                nameof(ToastIds.UnsecureWifiDetectedButDailyLimitReached),
                data.IsBuyRenewLicenseAllowed ? ToastAction.OpenBuyLink : ToastAction.ShowLicenseView,
                parameters);
        }

        public static Win10ToastData CreateUnlinkFromBrinenoAccountToast(UnlinkFromBrinenoAccountEventData data)
        {
            Guard.ArgumentIsNotNull(data, nameof(data));

            var parameters = new Dictionary<string, string>
            {
                { nameof(UnlinkFromBrinenoAccountEventData.Email), data.Email }
            };
            // ToastAction.None still gets a URI carrying the stat id, like every other toast.
            return CreateToastData(nameof(ToastIds.UnlinkFromBrinenoAccount), ToastAction.None, parameters);
        }

        public static Win10ToastData CreateNotificationSettingsResetToast()
        {
            return CreateToastData(nameof(ToastIds.NotificationSettingsReset), ToastAction.None);
        }

        public static Win10ToastData CreateBrinenoLoginFromOtherProductToast(BrinenoLoginFromOtherProductBalloonData data)
        {
            // The resource placeholder is "Email", but its value comes from the balloon's Login
            // field.
            var parameters = new Dictionary<string, string>
            {
                { "Email", data.Login }
            };

            return CreateToastData(nameof(ToastIds.BrinenoLoginFromOtherProduct), ToastAction.None, parameters);
        }

        public static Win10ToastData CreateWifiToast(ConnectToNetworkEvent connectToNetworkEvent)
        {
            Guard.ArgumentIsNotNull(connectToNetworkEvent, nameof(connectToNetworkEvent));

            // Only these two reasons produce a toast; any other reason throws
            // UnexpectedValueException. Both variants fill the "SSID" placeholder.
            return connectToNetworkEvent.Reason switch
            {
                NetworkInsecureReason.NetworkWithInsecureProtocol =>
                    CreateToastData(nameof(ToastIds.NetworkWithInsecureProtocol),
                        ToastAction.OpenInsecureNetworkKb,
                        new Dictionary<string, string> { { "SSID", connectToNetworkEvent.Ssid } }
                    ),
                NetworkInsecureReason.HomeNetworkWithPopularSsid =>
                    CreateToastData(nameof(ToastIds.HomeNetworkWithPopularSsid),
                        ToastAction.OpenInsecureNetworkKb,
                        new Dictionary<string, string> { { "SSID", connectToNetworkEvent.Ssid } }
                    ),
                _ => throw new UnexpectedValueException(connectToNetworkEvent.Reason)
            };
        }

        public static Win10ToastData CreateVpnConnectionUnavailableToast(VpnConnectionUnavailableEventData vpnConnectionUnavailableEventData)
        {
            Guard.ArgumentIsNotNull(vpnConnectionUnavailableEventData, nameof(vpnConnectionUnavailableEventData));

            var data = new Dictionary<string, string>
            {
                { nameof(VpnConnectionUnavailableEventData.NetworkName), vpnConnectionUnavailableEventData.NetworkName }
            };

            // Title-only toast; NetworkName is the only placeholder the title can use.
            return CreateToastDataWithoutBody(
                nameof(ToastIds.VpnConnectionUnavailable),
                ToastAction.OpenMainWindow,
                data
            );
        }

        public static Win10ToastData CreateTrafficLimitsChangedToast(TrafficLimitsChangedEventData trafficLimitsChangedEventData)
        {
            Guard.ArgumentIsNotNull(trafficLimitsChangedEventData, nameof(trafficLimitsChangedEventData));

            // The chosen localized text is flattened to a plain string below, because parameters
            // are string-to-string.
            var trafficChangedText = trafficLimitsChangedEventData.TrafficWasIncreased
                ? GetLocalizedString(nameof(ToastIds.TrafficLimitsIncreasedText))
                : GetLocalizedString(nameof(ToastIds.TrafficLimitsDecreasedText));

            // NoFraction formats the byte limit as a whole-number size string, which fills
            // "TrafficLimitBytes".
            var trafficLimitConverter = new NumberToBytesStringConverter { NoFraction = true };

            return CreateToastDataWithoutBody(
                nameof(ToastIds.TrafficLimitsChanged),
                ToastAction.None,
                new Dictionary<string, string>
                {
                    { "TrafficChangeText", trafficChangedText.ProvideConstantStringValue() },
                    { "TrafficLimitBytes", trafficLimitConverter.Convert(trafficLimitsChangedEventData.TrafficLimitBytes) },
                });
        }

        public static Win10ToastData CreateNewsNotificationToast(UnreadSingleNewsItemBalloon unreadNewsEventData)
        {
            Guard.ArgumentIsNotNull(unreadNewsEventData, nameof(unreadNewsEventData));

            // Title and body are the news item's own text wrapped as constant values, not resource
            // lookups. The stat id is the literal "UnreadNews".
            var title = LocConstExtension.FromString(unreadNewsEventData.NewsItem.Title);
            var body = LocConstExtension.FromString(unreadNewsEventData.NewsItem.Announcement);

            return CreateToastData("UnreadNews", title, body, ToastAction.OpenNewsArticle);
        }

        public static Win10ToastData CreateNewsNotificationToast(UnreadNewsBalloon unreadNewsEventData)
        {
            Guard.ArgumentIsNotNull(unreadNewsEventData, nameof(unreadNewsEventData));

            var title = GetLocalizedString(nameof(Properties.Resources.News_Title));
            // NewsCount is the count of the News collection as a string; three unread items give
            // "3". The stat id below is the type name "UnreadNewsBalloon".
            var body = GetLocalizedString("MultipleUnreadNewsDescription", new Dictionary<string, string>
            {
                {
                    "NewsCount", unreadNewsEventData.News.Count.ToString()
                }
            });

            return CreateToastData(nameof(UnreadNewsBalloon), title, body, ToastAction.OpenNewsList);
        }

        public static Win10ToastData CreateConnectedToBrinenoToast(KsdeConnectedToBrinenoBalloon data)
        {
            Guard.ArgumentIsNotNull(data, nameof(data));

            var parameters = new Dictionary<string, string>
            {
                { "Email", data.Login }
            };

            // The title and body keys are named explicitly here, not derived from the stat id, so
            // the "_Title" and "_Body" convention does not apply.
            return CreateToastData(
                nameof(ToastIds.ConnectedToBrineno),
                GetLocalizedString(nameof(Resources.ConnectedToBrineno_Header)),
                GetLocalizedString(nameof(Resources.ConnectedToBrineno_Description), parameters),
                ToastAction.None);
        }

        public static Win10ToastData CreateNewDeviceConnectedToast(KsdeNewDeviceConnected data)
        {
            Guard.ArgumentIsNotNull(data, nameof(data));

            // Slots fill the two placeholders; two busy slots out of five give "2" and "5".
            var parameters = new Dictionary<string, string>
            {
                { "ActualDeviceCount", data.BusySlots.ToString() },
                { "MaxDeviceCount", data.TotalSlots.ToString() }
            };

            return CreateToastData(
                nameof(ToastIds.NewDeviceConnected),
                GetLocalizedString(nameof(Resources.NewDeviceConnectedHeader)),
                GetLocalizedString(nameof(Resources.NewDeviceConnectedDescription), parameters),
                ToastAction.ShowLicenseView);
        }

        public static Win10ToastData CreateLicenseRenewedToast(LicenseRenewedEventData data)
        {
            // The connected flag selects both the header and the description, so the named and
            // anonymous texts never mix.
            var headerLocId = data.IsUcpConnected
                ? nameof(Resources.LicenseRenewedHeader)
                : nameof(Resources.LicenseRenewedAnonymousHeader);

            var descriptionLocId = data.IsUcpConnected
                ? nameof(Resources.LicenseRenewedDescription)
                : nameof(Resources.LicenseRenewedAnonymousDescription);

            return CreateToastData(
                nameof(ToastIds.LicenseRenewed),
                GetLocalizedString(headerLocId),
                GetLocalizedString(descriptionLocId),
                ToastAction.OpenMainWindow);
        }

        public static Win10ToastData CreateInternetTrafficSuspendedToast(InternetTrafficSuspendedEventData data)
        {
            // The help section name "KillSwitch" is passed as data, so the URI opens that section.
            return CreateToastData(
                nameof(ToastIds.InternetTrafficSuspended),
                GetLocalizedString(nameof(Resources.InternetTrafficSuspended)),
                GetLocalizedString(nameof(Resources.InternetTrafficSuspendedDescription)),
                ToastAction.OpenHelp,
                nameof(HelpSections.KillSwitch));
        }

        /// <summary>
        /// Builds the two context-menu entries. "Disable" encodes both the stat id and the numeric
        /// notification id, while "reset hidden" encodes only the stat id.
        /// </summary>
        public static IEnumerable<Win10ToastButton> GetContextMenuButtons(uint notificationId, string statId)
        {
            return
            [
                new Win10ToastButton(
                    GetLocalizedString(nameof(Resources.ToastContextMenu_DisableThisNotification)),
                    ToastActions.ConvertToProtocolUri(
                        ToastAction.DisableThisNotification,
                        statId,
                        notificationId.ToString()),
                    true),

                new Win10ToastButton(
                    GetLocalizedString(nameof(Resources.ToastContextMenu_ResetHiddenNotifications)),
                    ToastActions.ConvertToProtocolUri(ToastAction.ResetHiddenNotifications, statId),
                    true),
            ];
        }

        private static Win10ToastData CreateRegionRelatedToast(
            string region,
            string locId,
            string locIdWithoutRegion,
            ToastAction toastAction,
            Dictionary<string, string>? parameters = null,
            string? logoName = null
            )
        {
            // A missing dictionary is replaced so that TryAddRegionParameter always has one to add
            // to.
            parameters ??= new Dictionary<string, string>();

            TryAddRegionParameter(region, parameters);

            // The key choice uses the same availability check as the parameter, so the "_NoRegion"
            // text is never shown with a Region value.
            var realLocId = GetLocationIdForRegion(region, locId, locIdWithoutRegion);

            // CreateToastData appends "_Title" and "_Body" to whichever id was chosen.
            var toastData = CreateToastData(realLocId, toastAction, parameters);

            SetLogoOrDefault(toastData, logoName);

            return toastData;
        }

        private static string GetLocationIdForRegion(string region, string locationId, string fallbackId)
        {
            return VpnRegionUtilities.IsRegionAvailable(region) ? locationId : fallbackId;
        }

        private static void SetLogoOrDefault(Win10ToastData toastData, string? logoName)
        {
            // Falls back to "toast_logo.png" unless IsNotNullOrEmpty accepts logoName, in which
            // case logoName is used as given.
            toastData.Logo = !logoName.IsNotNullOrEmpty()
                ? "toast_logo.png"
                : logoName;
        }

        private static void TryAddRegionParameter(string? region, Dictionary<string, string> parameters)
        {
            if (VpnRegionUtilities.IsRegionAvailable(region))
            {
                var regionConverter = new EnumToPrefixedStringConverter
                {
                    Scope = "Balloons",
                    Prefix = "country_"
                };

                var regionName = regionConverter.Convert(region);

                // Dictionary.Add throws if the key already exists, so callers must not pre-fill
                // "Region" in dictionaries they pass in.
                parameters.Add("Region", regionName);
            }
        }
    }
}
