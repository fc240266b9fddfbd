/*
 * Lists license modes 0 to 9. NotAvailable and EAUnavailable alias Unavailable, so all three are
 * 6. ToString on 6 may return any of those names, and a switch can't list two of them as cases.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2
{
    public enum LicenseMode : uint
    {
        Free = 0,
        Commercial = 1,
        Subscription = 2,
        Transient = 3,
        Trial = 4,
        NoLicense = 5,
        Unavailable = 6,
        Premium = 7,
        ExpiredTrial = 8,
        ExpiredNonTrial = 9,
        NotAvailable = Unavailable,
        EAUnavailable = Unavailable,
    }
}
