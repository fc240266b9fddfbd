/*
 * Lists reasons for no-license mode. NoLicense, with value 0, is its only member and the default.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2
{
    public enum NoLicenseModeReason : uint
    {
        NoLicense = 0,
    }
}
