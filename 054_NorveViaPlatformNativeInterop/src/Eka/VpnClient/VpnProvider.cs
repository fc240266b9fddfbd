using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    /// <summary>
    /// Unknown is 4, not zero, so the default value is Pango.
    /// </summary>
    public enum VpnProvider : uint
    {
        Pango = 0,
        PureVpn = 1,
        SdWanRu = 2,
        SdWanGlobal = 3,
        Unknown = 4,
        PartnerDownload = 5,
        // The providers 055's LicenseViewModel names for its tutorial slides: the next free values.
        Standard = 6,
        OnDemand = 7,
        Toll = 8,
        // The providers 055's TutorialViewModel names for its hidden slides: the next free values.
        Kvpn = 9,
        Ksrs = 10,
        Psvpn = 11,
    }
}
