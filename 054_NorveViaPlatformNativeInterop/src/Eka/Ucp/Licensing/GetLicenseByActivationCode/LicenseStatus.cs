/*
 * Lists the statuses of a license looked up by activation code as uint values 0 to 4. None is 0,
 * so it is also the default value.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.GetLicenseByActivationCode
{
    public enum LicenseStatus : uint
    {
        None = 0,
        Active = 1,
        Expired = 2,
        Blocked = 3,
        Paused = 4,
    }
}
