/*
 * Lists location types, Vpn as 0 and Bridge as 1. Vpn is the default.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    public enum LocationType : uint
    {
        Vpn = 0,
        Bridge = 1,
    }
}
