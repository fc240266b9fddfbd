using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Wireless;

/// <summary>
/// Source of wireless network information for the interface. The list is an out parameter, so the
/// callee always assigns it; read it only after checking the returned ResultCode.
/// </summary>
[Interface(Id = 0x6EC9D939)]
public interface IWirelessNetworkInfoProvider : IUnknownInterface, IDisposable
{
    /**
     * @docpublic IWirelessNetworkInfoProvider_PlFn_GetConnectedNetworks
     *
     * @brief Gets the list of connected networks information.
     *
     * @param infoList when the method completes the list of networks
     * information is returned in this argument.
     *
     * @return ResultCode Returns execution result.
     */
    ResultCode GetConnectedNetworks(out IList<WirelessNetworkInfo> infoList);
}
