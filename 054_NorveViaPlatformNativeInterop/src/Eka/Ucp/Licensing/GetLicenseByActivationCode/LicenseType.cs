/*
 * Numbers license types 0 to 8 for lookup by activation code. Code inside this namespace that
 * writes LicenseType gets this enum, not the Licensing one.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.GetLicenseByActivationCode
{
    public enum LicenseType : uint
    {
        Unknown = 0,
        Commercial = 1,
        Beta = 2,
        Trial = 3,
        Test = 4,
        Oem = 5,
        Subscription = 6,
        SubscriptionLimit = 7,
        Free = 8,
    }
}
