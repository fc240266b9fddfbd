/*
 * Lists VPN protocol choices 0 to 4. Auto is 3, not 0, so the default value is the first listed
 * protocol rather than Auto.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    public enum VpnProtocol : uint
    {
        OpenVpn = 0,
        Hydra = 1,
        Wireguard = 2,
        Auto = 3,
        AmneziaWG = 4,
    }
}
