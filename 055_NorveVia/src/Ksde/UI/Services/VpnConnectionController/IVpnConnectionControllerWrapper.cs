using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;

namespace NorveVia.Ksde.UI.Services.VpnConnectionController
{
    /// <summary>
    /// Represents a wrapper for a VPN-service.
    /// </summary>
    public interface IVpnConnectionControllerWrapper
    {
        /// <summary>
        /// Occurs when the VPN-service state changes.
        /// </summary>
        event EventHandler<ConnectionInfo> ConnectionStateChangedEvent;

        /// <summary>
        /// Connects the VPN-service to the VPN-server.
        /// </summary>
        /// <param name="settings">The connection settings that should be used to connect the VPN-service to the VPN-server.</param>
        /// <returns>Returns a result code for the connecting operation.</returns>
        ResultCode ConnectAsync(ConnectionSettings settings);

        /// <summary>
        /// Disconnects the VPN-service from the VPN-server.
        /// </summary>
        /// <param name="settings">The connection settings that should be used to disconnect the VPN-service from the VPN-server.</param>
        /// <returns>Returns a result code for the disconnecting operation: true - is success, false - is failure.</returns>
        Boolean Disconnect(DisconnectionSettings settings);

        /// <summary>
        /// Gets connection info.
        /// </summary>
        /// <returns>Returns a wrapper for data about the VPN-connection.</returns>
        ConnectionInfo GetConnectionInfo();
    }
}
