/*
 * Lists VPN license types with Commercial as 0 and Subscription as 1. A numeric cast to
 * Licensing.LicenseType turns Subscription into Commercial.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    public enum LicenseType : uint
    {
        Commercial = 0,
        Subscription = 1,
    }
}
