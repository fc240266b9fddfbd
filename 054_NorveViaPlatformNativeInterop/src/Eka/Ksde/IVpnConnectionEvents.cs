using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic IVpnConnectionEvents.
 *
 * @brief VPN connection status events interface.
 *
 * Implementer can register this interface in the VPN service to be notified of connection states changes.
 */
[Interface(Id = 0x585F1A7D)]
public interface IVpnConnectionEvents : IUnknownInterface, IDisposable
{
  /**
   * @docpublic IVpnConnectionEvents_PlFn_OnConnectionStateChanged
   *
   * @brief Called when product connection state changed.
   *
   * @param oldState Old connection state.
   * @param connectionInfo New connection information - State field in it must contain new connection state.
   * @return True if event was accepted and processed, otherwise false.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnConnectionStateChanged(ConnectionState oldState, ConnectionInfo connectionInfo);

  /**
   * @docpublic IVpnConnectionEvents_PlFn_ConnectionRequested
   *
   * @brief Called when product requested SDE to start VPN connection with specified settings.
   *
   * @param settings VPN connection settings.
   * @return True if event was accepted and processed, otherwise false.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool ConnectionRequested(ConnectionSettings settings);
  
  /**
   * @docpublic IKsdeEvents_PlFn_OnConnectionEvent
   *
   * @brief Some important event happened during connection.
   *
   * @param event Type of event.
   * @return True if event was accepted and processed, otherwise false.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnConnectionEvent(VpnConnectionEvent @event);

  /**
   * @docpublic IKsdeEvents_PlFn_OnReconnectAttemptCompleted
   *
   * @brief Called after every reconnection attempt is completed.
   *
   * @param connectionInfo New connection information - State field in it must contain new connection state.
   * @param reconnectInfo New reconnection information.
   * @return True if event was accepted and processed, otherwise false.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnReconnectAttemptCompleted(ConnectionInfo connectionInfo, ReconnectAttemptInformation reconnectInfo);
}
