/*
 * Lists VPN license modes with Paid as 0 and Free as 1, whereas LicenseV2.LicenseMode makes Free
 * 0.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    public enum LicenseMode : uint
    {
        Paid = 0,
        Free = 1,
    }
}
