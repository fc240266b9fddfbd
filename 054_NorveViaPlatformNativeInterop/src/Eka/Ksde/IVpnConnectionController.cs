using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic IVpnConnectionController
 *
 * @brief VPN Connection Controller interface.
 */
[Interface(Id = 0x877F2E8E)]
public interface IVpnConnectionController : IUnknownInterface, IDisposable
{
  /**
   * @docpublic IVpnConnectionController_PlFn_ConnectAsync
   *
   * @brief Connect to VPN server in async mode.
   *
   * @param settings Connection settings.
   * @return ResultCode Operation completion result.
   */
  ResultCode ConnectAsync(ConnectionSettings settings);

  /**
   * @docpublic IVpnConnectionController_PlFn_Disconnect
   *
   * @brief Disconnect from VPN server.
   *
   * @param[in] settings Disconnection settings.
   * @return true if disconnection succeeded, otherwise false.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool Disconnect(DisconnectionSettings settings);

  /**
   * @docpublic IVpnConnectionController_PlFn_GetConnectionInfo
   *
   * @brief Get connection information.
   *
   * @return Current connection information.
   */
  ConnectionInfo GetConnectionInfo();

  /// <summary>
  /// Fully qualified on purpose, to pick the StateExtraInformation type from the VpnClient
  /// namespace.
  /// </summary>
  NorveVia.Platform.NativeInterop.Eka.VpnClient.StateExtraInformation GetExtraInformation();
}
