/*
 * Turns a BalloonNotification into optional Win10ToastData by looking up the runtime type of
 * notification.Data in a table of factory delegates. The table is built once in the constructor,
 * and each delegate forwards to a matching ToastBuilder method. CreateToastData then adjusts a
 * created result in place: it replaces a non-empty ToastTag with its hash, copies the popup,
 * removal and duration settings, and appends context-menu buttons when the Windows API contract
 * allows them. The two Lazy dependencies are read only inside the delegates for the
 * cannot-establish-VPN and VPN-established toasts, so their values are first created when such a
 * notification arrives.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.Ksde.UI.Balloons;
using NorveVia.Ksde.UI.MainWindow.ViewModel.Behaviors.InfaConnection;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using Option = NorveVia.UI.Framework.Eka.Optional.Option;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Toasts;
using NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop;

namespace NorveVia.Ksde.UI.Toasts;

public sealed class Win10ToastBuilder : IWin10ToastBuilder
{
    public Win10ToastBuilder(
        Lazy<IVpnConnectionController> vpnConnectionController,
        Lazy<IInfraConnectionBehavior> klInfraConnectionBehavior)
    {
        // Only the Lazy wrappers are checked here; their Value is not touched, so the controller
        // and the infra behavior are not created at construction.
        _vpnConnectionController = vpnConnectionController.EnsureArgumentIsNotNull(null, nameof(vpnConnectionController));
        _klInfraConnectionBehavior = klInfraConnectionBehavior.EnsureArgumentIsNotNull(null, nameof(klInfraConnectionBehavior));
        // The table is built after both fields are assigned, and its lambdas read those fields
        // through this each time they run.
        _createToastFunctions = CreateByTypeToastFunctionDictionary();
    }

    public NorveVia.UI.Framework.Eka.Optional.Option<Win10ToastData> CreateToastData(BalloonNotification notification)
    {
        notification.ArgumentIsNotNull(null, nameof(notification));

        // The lambda passed to Do changes the created data object in place, so every adjustment
        // below overwrites what the factory produced.
        return TryCreateToastData(notification)
            .Do(data =>
                {
                    // A null or empty ToastTag leaves the factory's own Tag untouched; otherwise
                    // Tag becomes the string form of the Crc32 hash of ToastTag.
                    if (string.IsNullOrEmpty(notification.ToastTag) == false)
                    {
                        var hashedTag = Crc32.ComputeHash(notification.ToastTag).ToString();

                        ToastTracer.TraceInformation(
                            "Computing hash for toast tag: tag = {0}, hash= {1}, notification type = {2}",
                            notification.ToastTag,
                            hashedTag,
                            notification.Data);

                        data.Tag = hashedTag;
                    }

                    // These three settings are copied every time, replacing any values the factory
                    // set.
                    data.SuppressPopup = notification.SuppressToastPopup;
                    data.RemovePreviousOccurrence = notification.RemovePreviousToast;
                    data.Timeout = notification.ToastDuration;

                    // Context-menu buttons are added only when UniversalApiContract 3.0 is
                    // present; otherwise the factory's buttons stay as they are.
                    if (IsContextMenuSupported())
                    {
                        // The menu buttons depend on data.StatId, so the factory must set StatId
                        // before this step runs.
                        var buttons = new List<Win10ToastButton>(ToastBuilder.GetContextMenuButtons(notification.NotificationId, data.StatId));

                        // Factory buttons are placed first. For example, factory buttons A and B
                        // plus menu button M end up in the order A, B, M.
                        if (data.Buttons != null)
                            buttons.InsertRange(0, data.Buttons);
                           
                        data.Buttons = buttons;
                    }
                });
    }

    /// <summary>
    /// The match is on the exact runtime type of Data. A subclass of a registered type is not found
    /// and produces None, just like an unknown type.
    /// </summary>
    private NorveVia.UI.Framework.Eka.Optional.Option<Win10ToastData> TryCreateToastData(BalloonNotification notification)
    {
        var type = notification.Data.GetType();

        if (_createToastFunctions.ContainsKey(type))
        {
            return Option.FromReference(_createToastFunctions[type].Invoke(notification));
        }

        return Option.None<Win10ToastData>();
    }

    /// <summary>
    /// Each key is the runtime type of Data, and its lambda casts notification.Data to that same
    /// type, so the cast matches whenever the lambda is reached. Some entries ignore the data
    /// entirely (traces, login failed, paid-to-free, settings reset). The two news types use
    /// different overloads of CreateNewsNotificationToast. A duplicate key would make the
    /// collection initializer throw ArgumentException when the builder is constructed.
    /// </summary>
    private Dictionary<Type, Func<BalloonNotification, Win10ToastData>> CreateByTypeToastFunctionDictionary()
    {
        var result = new Dictionary<Type, Func<BalloonNotification, Win10ToastData>>()
        {
            {typeof(TracesWarningBalloon), notification => ToastBuilder.CreateTracesEnabledToast()},
            {typeof(UcpConnectionFailedNotification), notification => ToastBuilder.CreateBrinenoLoginFailedToast()},
            {typeof(VpnEstablishedOnInsecureWiFiEventData), notification => ToastBuilder.CreateVpnEstablishedOnInsecureWiFiToast((VpnEstablishedOnInsecureWiFiEventData)notification.Data)},
            {typeof(VpnEstablishedOnUserDefinedWiFiEventData), notification => ToastBuilder.CreateVpnEstablishedOnUserDefinedWiFiToast((VpnEstablishedOnUserDefinedWiFiEventData)notification.Data)},
            {typeof(VpnConnectionClosedEventData), notification => ToastBuilder.CreateVpnConnectionClosedToast((VpnConnectionClosedEventData)notification.Data)},
            {typeof(VpnReconnectingStartedEventData), notification => ToastBuilder.CreateVpnReconnectingStartedToast((VpnReconnectingStartedEventData)notification.Data)},
            {typeof(CannotEstablishVpnConnectionEventData), notification => ToastBuilder.CreateCannotEstablishVpnConnectionToast((CannotEstablishVpnConnectionEventData)notification.Data, _vpnConnectionController.Value)},
            {typeof(VpnConnectionDnsErrorEventData), notification => ToastBuilder.CreateVpnConnectionDnsErrorToast((VpnConnectionDnsErrorEventData)notification.Data)},
            {typeof(PaidToFreeEventData), notification => ToastBuilder.CreatePaidToFreeToast()},
            {typeof(VpnConnectionEstablishedEventData), notification => ToastBuilder.CreateVpnConnectionEstablishedToast((VpnConnectionEstablishedEventData)notification.Data, _klInfraConnectionBehavior.Value.IsConnectedToInfra)},
            {typeof(VpnProtectionDisabledEventData), notification => ToastBuilder.CreateVpnProtectionDisabledToast((VpnProtectionDisabledEventData)notification.Data)},
            {typeof(UnsecureWifiDetectedButDailyLimitReachedEventData), notification => ToastBuilder.CreateUnsecureWifiDetectedButDailyLimitReachedToast((UnsecureWifiDetectedButDailyLimitReachedEventData)notification.Data)},
            {typeof(UnlinkFromBrinenoAccountEventData), notification => ToastBuilder.CreateUnlinkFromBrinenoAccountToast((UnlinkFromBrinenoAccountEventData)notification.Data)},
            {typeof(NotificationSettingsResetEventData), notification => ToastBuilder.CreateNotificationSettingsResetToast()},
            {typeof(BrinenoLoginFromOtherProductBalloonData), notification => ToastBuilder.CreateBrinenoLoginFromOtherProductToast((BrinenoLoginFromOtherProductBalloonData)notification.Data)},
            {typeof(ConnectToNetworkEvent), notification => ToastBuilder.CreateWifiToast((ConnectToNetworkEvent)notification.Data)},
            {typeof(VpnConnectionUnavailableEventData), notification => ToastBuilder.CreateVpnConnectionUnavailableToast((VpnConnectionUnavailableEventData)notification.Data)},
            {typeof(TrafficLimitsChangedEventData), notification => ToastBuilder.CreateTrafficLimitsChangedToast((TrafficLimitsChangedEventData)notification.Data)},
            {typeof(UnreadSingleNewsItemBalloon), notification => ToastBuilder.CreateNewsNotificationToast((UnreadSingleNewsItemBalloon)notification.Data)},
            {typeof(UnreadNewsBalloon), notification => ToastBuilder.CreateNewsNotificationToast((UnreadNewsBalloon)notification.Data)},
            {typeof(KsdeConnectedToBrinenoBalloon), notification => ToastBuilder.CreateConnectedToBrinenoToast((KsdeConnectedToBrinenoBalloon)notification.Data)},
            {typeof(KsdeNewDeviceConnected), notification => ToastBuilder.CreateNewDeviceConnectedToast((KsdeNewDeviceConnected)notification.Data)},
            {typeof(LicenseRenewedEventData), notification => ToastBuilder.CreateLicenseRenewedToast((LicenseRenewedEventData)notification.Data)},
            {typeof(InternetTrafficSuspendedEventData), notification => ToastBuilder.CreateInternetTrafficSuspendedToast((InternetTrafficSuspendedEventData)notification.Data)}
        };

        return result;
    }

    /// <summary>
    /// The result is not cached, so the contract is checked again on every CreateToastData call.
    /// </summary>
    private static bool IsContextMenuSupported()
    {
        return WinRtApiInformation.IsApiContractPresent("Windows.Foundation.UniversalApiContract", 3, 0);
    }

    /// <summary>
    /// Read only by the cannot-establish-VPN delegate, which passes the resolved controller to
    /// ToastBuilder.
    /// </summary>
    private readonly Lazy<IVpnConnectionController> _vpnConnectionController;

    /// <summary>
    /// Filled once in the constructor and only read afterwards, through TryCreateToastData.
    /// </summary>
    private readonly Dictionary<Type, Func<BalloonNotification, Win10ToastData>> _createToastFunctions;
    /// <summary>
    /// Read only by the VPN-established delegate, which passes IsConnectedToInfra as it is at the
    /// moment the toast is built.
    /// </summary>
    private readonly Lazy<IInfraConnectionBehavior> _klInfraConnectionBehavior;
}
