using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic VpnProtocolAvailabilityProvider
 *
 * @brief Provide collection of VPN protocols available for current product.
 */
[Interface(Id = 0x860A28D8)]
public interface IVpnProtocolAvailabilityProvider : IUnknownInterface, IDisposable
{
  /**
   * @docpublic VpnProtocolAvailabilityProvider_PlFn_GetProtocols
   *
   * @brief Provide collection of VPN protocols available by provider.
   *
   * For Auto-protocol product will return copy of *active* vpn protocols collection in order it would be
   * used for connection - values or extended information may (and would) differ from their 'default'
   * settings.
   *
   * @return Protocols set.
   */
  IList<VpnProtocol> GetProtocols();
}

/**
 * @docpublic VpnProtocolAvailabilityEvents
 *
 * @brief Notifications about changes in available VPN protocols list.
 */
[Interface(Id = 0xEE19D27C)]
public interface IVpnProtocolAvailabilityEvents : IUnknownInterface, IDisposable
{
  /**
   * @docpublic VpnProtocolAvailabilityEvents_PlFn_OnAvailableVpnProtocolsChanged
   *
   * @brief The list of available VPN protocols have been changed.
   *
   * @param protocols Set of VPN protocols available by provider.
   * @return true if event accepted by listener.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnAvailableVpnProtocolsChanged(IList<VpnProtocol> protocols);
}
