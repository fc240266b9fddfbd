using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Wireless;

/// <summary>
/// Receiver of wireless network notifications from the native core. Every method returns a one-byte
/// boolean, so the return type must stay bool with the U1 marshalling or the native side would read
/// a wrong width. The Id identifies the interface across the boundary and must not change.
/// </summary>
[Interface(Id = 0xA5539F7E)]
public interface IWirelessNetworkInfoEvents : IUnknownInterface, IDisposable
{
    /**
     * @docpublic IWirelessNetworkInfoEvents_PlFn_OnProviderInitialized
     *
     * @brief Called when provider is initialized and ready to provide network
     * information.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnProviderInitialized();

    /**
     * @docpublic IWirelessNetworkInfoEvents_PlFn_OnNetworkConnected
     *
     * @brief Called when network connected.
     *
     * @param networkInfo network information.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnNetworkConnected(WirelessNetworkInfo networkInfo);

    /**
     * @docpublic IWirelessNetworkInfoEvents_PlFn_OnNetworkReputationChanged
     *
     * @brief Called when network reputation has changed.
     *
     * @param networkInfo network information.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnNetworkReputationChanged(WirelessNetworkInfo networkInfo);

    /**
     * @docpublic IWirelessNetworkInfoEvents_PlFn_OnNetworkAccessPointChanged
     *
     * @brief Called when access point has changed.
     *
     * @param networkInfo network information.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnNetworkAccessPointChanged(WirelessNetworkInfo networkInfo);

    /**
     * @docpublic IWirelessNetworkInfoEvents_PlFn_OnNetworkDisconnected
     *
     * @brief Called when network disconnected.
     *
     * @param networkInfo network information.
     */
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnNetworkDisconnected(WirelessNetworkInfo networkInfo);
}
