/*
 * Lists traffic modes 0 to 7, with Limited as the default. Values are sequential and the enum has
 * no Flags attribute, so modes are not combined.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2
{
    public enum TrafficMode : uint
    {
        Limited = 0,
        Unlimited = 1,
        NoTraffic = 2,
        Premium = 3,
        Full = 4,
        Protected = 5,
        SoftLimited = 6,
        VpnPlus = 7,
    }
}
