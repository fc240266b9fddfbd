/*
 * Lists trial license states 0 to 4, numbered like the other LicenseV2 states. InGrace aliases
 * Grace, both 2.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2
{
    public enum TrialLicenseState : uint
    {
        Active = 0,
        Expired = 1,
        Grace = 2,
        Paused = 3,
        Blocked = 4,
        InGrace = Grace,
    }
}
