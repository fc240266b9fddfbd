/*
 * Lists connection event codes. Its only member is 0, which is also the default.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    public enum ConnectionEventCode : uint
    {
        DnsResolveErrorWithUserDns = 0,
    }
}
