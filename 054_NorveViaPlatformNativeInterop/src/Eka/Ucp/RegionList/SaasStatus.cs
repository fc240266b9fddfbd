/*
 * Lists Saas availability levels. Disallowed, not None, is 0 and so the default, while None is 3.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList
{
    public enum SaasStatus : uint
    {
        Disallowed = 0,
        AllowedWithRestrictions = 1,
        Allowed = 2,
        None = 3,
    }
}
