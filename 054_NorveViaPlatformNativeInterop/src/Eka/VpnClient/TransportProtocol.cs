/*
 * Lists transport protocols. Auto is 0 and the default, with Tcp as 1 and Udp as 2.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    public enum TransportProtocol : uint
    {
        Auto = 0,
        Tcp = 1,
        Udp = 2,
    }
}
