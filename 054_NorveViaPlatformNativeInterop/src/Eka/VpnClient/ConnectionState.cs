/*
 * Lists VPN connection states 0 to 4. Connecting is 0, so an unset value reads as Connecting.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    public enum ConnectionState : uint
    {
        Connecting = 0,
        Reconnecting = 1,
        Connected = 2,
        Disconnected = 3,
        TrafficLeakPrevention = 4,
    }
}
