/*
 * Lists partner types for premium services contacts. Unknown is 0 and so the default, and one
 * other value exists.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.GetLicensePremiumServicesContacts
{
    public enum PartnerType : uint
    {
        Unknown = 0,
        Generali = 1,
    }
}
