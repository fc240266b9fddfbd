using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services;
using NorveVia.Platform.Bl.Contracts;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Extensions;

/// <summary>
/// Builds ConnectionSettings from UI input and logs the controller's ResultCode; every path sets
/// Reason to ExplicitClientRequest.
/// </summary>
public static class VpnConnectionControllerExtensions
{
    /// <summary>
    /// Establish VPN connection with the specified parameters.
    /// </summary>
    /// <param name="vpnConnectionController">The controller that connects/disconnects from the VPN.</param>
    /// <param name="uiLocationInfo">The combinaion of LocationInfo structure with employee connection purpose ID, which is used to set up the new connection.</param>
    /// <param name="reconnectCondition">Defines whether the old connection must be closed before establishing the wanted connection.</param>
    public static bool Connect(this IVpnConnectionController vpnConnectionController,
                                     UiLocationInfo uiLocationInfo,
                                     ReconnectCondition reconnectCondition = ReconnectCondition.None)
    {
        Guard.ArgumentIsNotNull(vpnConnectionController, nameof(vpnConnectionController));
        Guard.ArgumentIsNotNull(uiLocationInfo, nameof(uiLocationInfo));

        var purpose = uiLocationInfo.Purpose;

        // A purpose listed in ConnectionPurpose.NotProfile sends no profile at all, so only other
        // purposes reach the controller as a profile ID.
        var connectionPurpose = Option.Some(purpose.Id);
        if (ConnectionPurpose.NotProfile.Contains(item => item.Id == purpose.Id))
        {
            connectionPurpose = Option.None<string>();
        }
        var connectionSettings = new ConnectionSettings
        {
            Location = uiLocationInfo.LocationInfo.Location,
            ProxyLocation = uiLocationInfo.ProxyLocationInfo.Lift(o => o.Location),

            Reason = ActionReason.ExplicitClientRequest,
            ReconnectCondition = reconnectCondition,
            Profile = connectionPurpose
        };

        return Connect(vpnConnectionController, connectionSettings);
    }

    /// <summary>
    /// Establish VPN connection with the specified parameters.
    /// </summary>
    /// <param name="vpnConnectionController">The controller that connects/disconnects from the VPN.</param>
    /// <param name="locationId">The specified location.</param>
    /// <param name="reconnectCondition">Defines whether the old connection must be closed before establishing the wanted connection.</param>
    public static bool Connect(this IVpnConnectionController vpnConnectionController,
                               string locationId,
                               ReconnectCondition reconnectCondition = ReconnectCondition.None)
    {
        Guard.ArgumentIsNotNull(vpnConnectionController, nameof(vpnConnectionController));
        Guard.ArgumentIsNotNull(locationId, nameof(locationId));

        // No proxy and no profile are set here, so this overload connects straight to the location
        // with whatever defaults ConnectionSettings has.
        var connectionSettings = new ConnectionSettings
        {
            Location = locationId,

            Reason = ActionReason.ExplicitClientRequest,
            ReconnectCondition = reconnectCondition,
        };

        return Connect(vpnConnectionController, connectionSettings);
    }

    /// <summary>
    /// Establish VPN connection to the default region: the location with an empty id (see
    /// UiLocationInfo.IsDefaultRegion).
    /// </summary>
    public static bool Connect(this IVpnConnectionController vpnConnectionController)
        => Connect(vpnConnectionController, string.Empty);

    /// <summary>
    /// Same mapping as the UiLocationInfo Connect overload, but also hands back the raw ResultCode
    /// so callers can react to a specific failure.
    /// </summary>
    public static bool TryConnect(this IVpnConnectionController vpnConnectionController,
                                  UiLocationInfo location,
                                  out ResultCode resultCode,
                                  ReconnectCondition reconnectCondition = ReconnectCondition.None)
    {
        Guard.ArgumentIsNotNull(vpnConnectionController, nameof(vpnConnectionController));
        Guard.ArgumentIsNotNull(location, nameof(location));

        var purpose = location.Purpose;
        var connectionPurpose = Option.Some(purpose.Id);
        // This purpose-to-profile rule repeats the one in Connect; change both together or the two
        // entry points will send different profiles.
        if (ConnectionPurpose.NotProfile.Contains(item => item.Id == purpose.Id))
        {
            connectionPurpose = Option.None<string>();
        }
        var connectionSettings = new ConnectionSettings
        {
            Location = location.LocationInfo.Location,
            ProxyLocation = location.ProxyLocationInfo.Lift(o => o.Location),

            Reason = ActionReason.ExplicitClientRequest,
            ReconnectCondition = reconnectCondition,
            Profile = connectionPurpose
        };

        return TryConnect(vpnConnectionController, connectionSettings, out resultCode);
    }

    /// <summary>
    /// Establish VPN connection with the specified parameters.
    /// </summary>
    /// <param name="vpnConnectionController">The controller that connects/disconnects from the VPN.</param>
    /// <param name="connectionSettings">The connection parameters.</param>
    public static bool Connect(this IVpnConnectionController vpnConnectionController,
                               ConnectionSettings connectionSettings)
    {
        Guard.ArgumentIsNotNull(vpnConnectionController, nameof(vpnConnectionController));
        Guard.ArgumentIsNotNull(connectionSettings, nameof(connectionSettings));

        // Despite its name, ConnectAsync is used here as returning a ResultCode directly, and the
        // result is logged before being reduced to a bool.
        var result = vpnConnectionController.ConnectAsync(connectionSettings);

        Tracer.TraceInformation($"IVpnConnectionController.ConnectAsync returned {result}; " +
            $"connectionSettings: Location={connectionSettings.Location}, " +
            $"Reason={connectionSettings.Reason}, " +
            $"ReconnectCondition={connectionSettings.ReconnectCondition}, " +
            $"Profile={(connectionSettings.Profile.HasValue ? connectionSettings.Profile.Value : "")}");

        // Any code other than Success counts as failure; callers that need the reason should use
        // TryConnect.
        return result == ResultCode.sOk;
    }

    public static bool TryConnect(this IVpnConnectionController vpnConnectionController,
                           ConnectionSettings connectionSettings,
                           out ResultCode resultCode)
    {
        Guard.ArgumentIsNotNull(vpnConnectionController, nameof(vpnConnectionController));
        Guard.ArgumentIsNotNull(connectionSettings, nameof(connectionSettings));

        // resultCode is assigned on every path that returns, including failures, so callers can
        // always read it.
        resultCode = vpnConnectionController.ConnectAsync(connectionSettings);

        Tracer.TraceInformation($"IVpnConnectionController.ConnectAsync returned {resultCode}; " +
            $"connectionSettings: Location={connectionSettings.Location}, " +
            $"Reason={connectionSettings.Reason}, " +
            $"ReconnectCondition={connectionSettings.ReconnectCondition}, " +
            $"Profile={(connectionSettings.Profile.HasValue ? connectionSettings.Profile.Value : "")}");

        return resultCode == ResultCode.sOk;
    }

    private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Services);
}
