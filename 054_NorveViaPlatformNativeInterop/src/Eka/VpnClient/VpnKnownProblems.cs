/*
 * Lists known VPN availability problems 0 to 4. Because the first member is 0, an unset value
 * reads as a node location unavailable from the user's region.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    public enum VpnKnownProblems : uint
    {
        VpnNodeLocationUnavailableFromUserRegion = 0,
        VpnNodeLocationUnavailableForAllUsers = 1,
        VpnUnavailableFromUserRegion = 2,
        VpnUnavailableForAllUsers = 3,
        VpnProviderDisabled = 4,
    }
}
