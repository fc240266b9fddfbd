/*
 * Lists why free mode applies, numbered 0 to 4. NoLicense is 0 and therefore the default.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2
{
    public enum FreeModeReason : uint
    {
        NoLicense = 0,
        DeviceLimitReached = 1,
        DeviceDetachedFromLicense = 2,
        Default = 3,
        DetachDueToExpired = 4,
    }
}
