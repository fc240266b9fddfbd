/*
 * Lists why a license mode is unavailable. MasterAgreementsNotAccepted aliases 0 and
 * DetachedFromLicense aliases 2. An unvalued member placed right after MasterAgreementsNotAccepted
 * would therefore get 1, the same as DeviceLimitReached.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2
{
    public enum UnavailableLicenseModeReason : uint
    {
        AgreementsNotAccepted = 0,
        DeviceLimitReached = 1,
        DeviceDetachedFromLicense = 2,
        MasterAgreementsNotAccepted = AgreementsNotAccepted,
        DetachedFromLicense = DeviceDetachedFromLicense,
        NotAvailableInRegion = 3,
        Unknown = 4,
    }
}
