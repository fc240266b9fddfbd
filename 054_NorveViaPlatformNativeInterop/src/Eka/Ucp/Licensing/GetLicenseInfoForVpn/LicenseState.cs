/*
 * Lists license states for VPN license info. Here Grace is 4 and Blocked is 5, so a numeric cast
 * of Grace to LicenseV2's CommercialLicenseState yields Blocked.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.GetLicenseInfoForVpn
{
    public enum LicenseState : uint
    {
        Unknown = 0,
        Active = 1,
        Expired = 2,
        Paused = 3,
        Grace = 4,
        Blocked = 5,
    }
}
