/*
 * Lists why traffic is limited. None is 0 and the default, and three reasons follow as 1 to 3.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    public enum TrafficLimitationReason : uint
    {
        None = 0,
        FreeLicense = 1,
        DeviceLimitReached = 2,
        ProhibitedByUser = 3,
    }
}
